using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using OfficeOpenXml;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules and error paths the jobs rest on.
/// </summary>
public class RuleTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "001r-" + Guid.NewGuid().ToString("N"));

	public RuleTests() {
		Directory.CreateDirectory(folder);
	}

	public void Dispose() => Directory.Delete(folder, true);

	string Write(string name, string text) {
		var path = Path.Combine(folder, name);
		File.WriteAllText(path, text);
		return path;
	}

	[Theory]
	[InlineData("findRadioButton", "findTextBox", "_0", "IMG-01_x.jpg")]
	[InlineData("appendRadioButton", "appendTextBox", "_v2", "IMG_001_x_v2.jpg")]
	[InlineData("removeThroughRadioButton", "removeThroughTextBox", "_", "001_x.jpg")]
	[InlineData("removeFromRadioButton", "removeFromTextBox", "_", "IMG_001.jpg")]
	[InlineData("removeFromRadioButton", "removeFromTextBox", "img", "IMG_001_x.jpg")]
	[InlineData("removeLeftRadioButton", "removeLeftSpinEditor", "4", "001_x.jpg")]
	[InlineData("removeLeftRadioButton", "removeLeftSpinEditor", "9", "IMG_001_x.jpg")]
	[InlineData("removeRightRadioButton", "removeRightSpinEditor", "2", "IMG_001.jpg")]
	[InlineData("removeMidRadioButton", "midLengthSpinEditor", "4", "IMG_x.jpg")]
	public void BatchRename_EachModeOnTheCheckedTaggedNodes(string radio, string input, string value, string expected) => Ui.Run(() => {
		var tree = new RadTreeView() { CheckBoxes = true };
		var tagged = tree.Nodes.Add("IMG_001_x.jpg");
		tagged.Tag = new NodeTag("p", "IMG_001_x.jpg", string.Empty);
		var untagged = tree.Nodes.Add("IMG_002.zip");
		tagged.Checked = untagged.Checked = true;
		AppPaths.MainTree = tree;
		var editor = AppPaths.FileNameEditor;
		Ui.Get<RadRadioButton>(editor, radio).ToggleState = ToggleState.On;
		var control = Ui.Get<Control>(editor, input);
		if (control is RadSpinEditor spin) spin.Value = decimal.Parse(value); else control.Text = value;
		Ui.Get<RadSpinEditor>(editor, "midStartSpinEditor").Value = 4;
		Ui.Get<RadTextBox>(editor, "replaceWithTextBox").Text = "-";
		Ui.Get<RadButton>(editor, "okButton").PerformClick();
		Assert.Equal(expected, tagged.Text);
		Assert.Equal(expected == "IMG_001_x.jpg" ? Color.Black : Color.DarkBlue, tagged.ForeColor);
		Assert.Equal("IMG_002.zip", untagged.Text);
		tree.Dispose();
	});

	[Fact]
	public void NameStripper_LongerTextsFirstIgnoringCaseAndNeverToEmpty() {
		File.WriteAllText(AppPaths.MappingsFile, "scan~S\nscan of ~\ninvoice~INV\nno separator\n");
		NameStripper.Reload();
		Assert.True(NameStripper.TryStrip("SCAN OF Invoice 7", out var stripped));
		Assert.Equal("INV 7", stripped);
		Assert.False(NameStripper.TryStrip("scan of ", out stripped));
		Assert.False(NameStripper.TryStrip("other", out stripped));
		File.Delete(AppPaths.MappingsFile);
		NameStripper.Reload();
		Assert.False(NameStripper.TryStrip("scan", out stripped));
		File.WriteAllText(AppPaths.MappingsFile, "Copy of ~\n - Copy~\n");
		NameStripper.Reload();
	}

	[Theory]
	[InlineData(" 12345 ", true, "12345", 1)]
	[InlineData("12345a", true, "12345", 3)]
	[InlineData("ab-x7", true, "AB-X7", 6)]
	[InlineData("A-B7", true, "A-B7", 7)]
	[InlineData("XPM01", true, "XPM01", 5)]
	[InlineData("a-pm01", false, "", 7)]
	[InlineData("12a b", false, "", 0)]
	public void CodeResolver_KindsAndNormalForms(string code, bool resolved, string normalized, int kind) {
		Assert.Equal(resolved, CodeResolver.TryResolve(code, out var result, out _, true));
		Assert.Equal(normalized, result);
		Assert.Equal(kind, CodeResolver.GetKind(code.Trim().ToUpperInvariant()));
	}

	[Fact]
	public void DataLoader2_ReadsTheFirstRowsOfTextCsvAndSpreadsheets() {
		var csv = Write("a.csv", "id,\"name, full\",\"say \"\"hi\"\"\"\n" + string.Join("\n", Enumerable.Range(1, 20)));
		Assert.True(DataLoader2.TryGetTableSpec(csv, out var spec));
		Assert.True(DataLoader2.TryLoadTable(csv, spec, false, false, false, out var table, out _, 16, true));
		Assert.Equal(16, table.Rows.Count);
		Assert.Equal(new object[] { "id", "name, full", "say \"hi\"" }, table.Rows[0].ItemArray);
		var txt = Write("b.txt", "a;b\nc;d");
		Assert.True(DataLoader2.TryGetTableSpec(txt, out spec));
		Assert.True(DataLoader2.TryLoadTable(txt, spec, false, false, false, out table, out _, 16, true));
		Assert.Equal("d", table.Rows[1][1]);
		var xlsx = Path.Combine(folder, "c.xlsx");
		using (var package = new ExcelPackage(new FileInfo(xlsx))) {
			var sheet = package.Workbook.Worksheets.Add("S");
			sheet.Cells[1, 1].Value = "code";
			sheet.Cells[2, 1].Value = "A17";
			package.Save();
		}
		Assert.True(DataLoader2.TryGetTableSpec(xlsx, out spec));
		Assert.True(DataLoader2.TryLoadTable(xlsx, spec, false, false, false, out table, out _, 16, true));
		Assert.Equal("A17", table.Rows[1][0]);
		Assert.False(DataLoader2.TryGetTableSpec(Write("d.jpg", "x"), out spec));
		var broken = Write("e.xlsx", "not a workbook");
		Assert.True(DataLoader2.TryGetTableSpec(broken, out spec));
		Assert.False(DataLoader2.TryLoadTable(broken, spec, false, false, false, out table, out _, 16, true));
	}

	[Fact]
	public void ArchiveExtractor_UnpacksTheFilesFlatAndRefusesOtherFiles() {
		var zip = Path.Combine(folder, "a.zip");
		using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create)) {
			using (var writer = new StreamWriter(archive.CreateEntry("sub/x.txt").Open())) writer.Write("x");
			using (var writer = new StreamWriter(archive.CreateEntry("y.csv").Open())) writer.Write("y");
		}
		var target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
		using (var extractor = new ArchiveExtractor()) {
			Assert.True(extractor.TryOpenWithPasswords(zip));
			extractor.ExtractAll(target);
			Assert.Equal(new[] { "sub/x.txt", "y.csv" }, extractor.GetFileNames());
		}
		Assert.Equal("x", File.ReadAllText(Path.Combine(target, "x.txt")));
		Assert.Equal("y", File.ReadAllText(Path.Combine(target, "y.csv")));
		using (var extractor = new ArchiveExtractor()) {
			Assert.False(extractor.TryOpenWithPasswords(Write("b.zip", "not an archive")));
		}
	}

	[Fact]
	public void MailAttachmentExtractor_SavesTheAttachmentsOfMimeAndOutlookMail() {
		var mail = Write("m.eml", string.Join("\r\n", "From: a@example.org", "To: b@example.org", "Subject: s", "MIME-Version: 1.0",
			"Content-Type: multipart/mixed; boundary=\"B\"", "", "--B", "Content-Type: text/plain", "", "body", "--B",
			"Content-Type: text/plain; name=\"att.txt\"", "Content-Disposition: attachment; filename=\"att.txt\"",
			"Content-Transfer-Encoding: base64", "", Convert.ToBase64String(Encoding.ASCII.GetBytes("attached")), "--B--", ""));
		var target = Directory.CreateDirectory(Path.Combine(folder, "out")).FullName;
		using (var extractor = new MailAttachmentExtractor()) {
			Assert.True(extractor.Load(mail));
			extractor.SaveAttachments(target);
			Assert.True(extractor.GetAttachmentNames(out var names));
			Assert.Equal(new[] { "att.txt" }, names);
		}
		Assert.Equal("attached", File.ReadAllText(Path.Combine(target, "att.txt")));
		// An Outlook message: a compound file with one attachment by value (method 1).
		var msg = Path.Combine(folder, "n.msg");
		using (var root = OpenMcdf.RootStorage.Create(msg, OpenMcdf.Version.V3, OpenMcdf.StorageModeFlags.None)) {
			Stream(root, "__substg1.0_001A001F", Encoding.Unicode.GetBytes("IPM.Note\0"));
			Stream(root, "__properties_version1.0", new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
			var attachment = root.CreateStorage("__attach_version1.0_#00000000");
			Stream(attachment, "__properties_version1.0", new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 3, 0, 5, 0x37, 6, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0 });
			Stream(attachment, "__substg1.0_3707001F", Encoding.Unicode.GetBytes("o.txt\0"));
			Stream(attachment, "__substg1.0_37010102", Encoding.ASCII.GetBytes("outlook"));
		}
		using (var extractor = new MailAttachmentExtractor()) {
			Assert.True(extractor.Load(msg));
			extractor.SaveAttachments(target);
			Assert.True(extractor.GetAttachmentNames(out var names));
			Assert.Equal(new[] { "o.txt" }, names);
		}
		Assert.Equal("outlook", File.ReadAllText(Path.Combine(target, "o.txt")));
		File.WriteAllBytes(msg, new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1, 0, 0 });
		using (var extractor = new MailAttachmentExtractor()) {
			Assert.False(extractor.Load(msg));
			Assert.False(extractor.GetAttachmentNames(out _));
		}
	}

	static void Stream(OpenMcdf.Storage storage, string name, byte[] data) {
		using (var stream = storage.CreateStream(name)) stream.Write(data, 0, data.Length);
	}

	[Fact]
	public void OpenFolder_WarnsOnAnEmptyFolderAndCommandsWarnWithNothingChecked() => Ui.Run(() => {
		var form = new FileTreeForm();
		form.Show();
		Ui.Answer(Ui.Folder(folder), Ui.Ok);
		Ui.Get<RadSplitButtonElement>(form, "openFolderButton").PerformClick();
		Assert.Equal("MessageBoxForm: 1300049718" + folder + "1300064357", Ui.Seen[1]);
		Assert.Empty(Directory.GetDirectories(folder));
		Write("a.txt", "a");
		Ui.Answer(Ui.Folder(folder), Ui.Ok);
		Ui.Get<RadSplitButtonElement>(form, "openFolderButton").PerformClick();
		JobTests.Click(form, "stripNamesButton");
		Assert.Equal("MessageBoxForm: 1300064496", Ui.Seen.Last());
	});

	[Fact]
	public void RecentFolders_AreSavedOnCloseAndOpenFromTheDropDown() => Ui.Run(() => {
		File.Delete(Settings.Config);
		Write("a.txt", "a");
		JobTests.Opened(folder).Close();
		Assert.Contains(folder, File.ReadAllText(Settings.Config));
		var form = new FileTreeForm();
		form.Show();
		var item = Ui.Get<RadSplitButtonElement>(form, "openFolderButton").Items.Cast<RadMenuItem>().Single();
		Assert.Equal(folder, item.Text);
		item.PerformClick();
		Assert.Equal(new[] { "a.txt" }, form.treeView.Nodes.Select(n => n.Text));
		form.Close();
		File.Delete(Settings.Config);
	});

	[Fact]
	public void Apply_GivesAClashingNameTheHiddenSuffix() => Ui.Run(() => {
		Write("Copy of c.txt", "new");
		var form = JobTests.Opened(folder);
		File.WriteAllText(Path.Combine(folder, JobTests.Output, "c.txt"), "old");
		JobTests.Select(form, "allRadio");
		Ui.Answer(Ui.Ok, Ui.Ok);
		JobTests.Click(form, "stripNamesButton");
		JobTests.Click(form, "applyButton");
		Assert.Equal("c1300064288.txt", form.treeView.Nodes[0].Text);
		Assert.Equal("new", File.ReadAllText(Path.Combine(folder, JobTests.Output, "c1300064288.txt")));
	});

	[Fact]
	public void MappingEditor_AsksBeforeDiscardingUnsavedChanges() => Ui.Run(() => {
		File.WriteAllText(AppPaths.MappingsFile, "a~1\nb~2\n\n");
		PairEditorForm shown = null;
		Ui.Answer(Ui.Step<PairEditorForm>(editor => {
			var grid = Ui.Get<RadGridView>(editor, "grid");
			grid.GridNavigator.SelectRow(grid.Rows[0]);
			Ui.Get<RadButton>(editor, "deleteButton").PerformClick();
			Ui.Get<RadButton>(editor, "closeButton").PerformClick();
		}), box => {
			box.DialogResult = DialogResult.Cancel;
			shown.BeginInvoke((Action) (() => Ui.Get<RadButton>(shown, "closeButton").PerformClick()));
		}, Ui.Yes);
		shown = new PairEditorForm();
		shown.ShowDialog();
		Assert.Equal(3, Ui.Seen.Count);
		Assert.Equal("MessageBoxForm: You are about to discard all your unsaved changes, are you sure?", Ui.Seen[1]);
		Assert.Equal("a~1\nb~2\n\n", File.ReadAllText(AppPaths.MappingsFile));
		File.WriteAllText(AppPaths.MappingsFile, "Copy of ~\n - Copy~\n");
	});

	[Fact]
	public void WaitingDialog_EndsWithAbortWhenTheWorkFails() => Ui.Run(() => {
		Assert.Equal(DialogResult.Abort, new WaitingDialog("", () => throw new IOException()).ShowDialog());
		Assert.NotEqual(DialogResult.Abort, new WaitingDialog("", () => { }).ShowDialog());
	});
}
