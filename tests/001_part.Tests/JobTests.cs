using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// One test a job, through the main window as the program builds it, on a scratch folder.
/// </summary>
public class JobTests : IDisposable {
	// The work, extract and output subfolders are named by hidden strings (FileTreeForm.cs:139-141).
	internal const string Work = "1300064686", Extract = "1300064696", Output = "1300064651";
	readonly string folder = Path.Combine(Path.GetTempPath(), "001-" + Guid.NewGuid().ToString("N"));

	public JobTests() {
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "a.txt"), "same");
		File.WriteAllText(Path.Combine(folder, "b.txt"), "same");
		File.WriteAllText(Path.Combine(folder, "Copy of c.txt"), "c");
		File.WriteAllText(Path.Combine(folder, "table.csv"), "name,code\nAnn,A17\n");
		File.WriteAllText(AppPaths.MappingsFile, "Copy of ~\n - Copy~\n");
		NameStripper.Reload();
	}

	public void Dispose() => Directory.Delete(folder, true);

	/// <summary>
	/// The main window with the folder opened through the split button's folder browser.
	/// </summary>
	internal static FileTreeForm Opened(string path) {
		var form = new FileTreeForm();
		form.Show();
		Ui.Answer(Ui.Folder(path));
		Ui.Get<RadSplitButtonElement>(form, "openFolderButton").PerformClick();
		Ui.Seen.Clear();
		return form;
	}

	internal static RadTreeNode Node(FileTreeForm form, string text) => form.treeView.Nodes.Single(n => n.Text == text);
	internal static void Click(FileTreeForm form, string button) => Ui.Get<RadButtonElement>(form, button).PerformClick();
	internal static void Select(FileTreeForm form, string radio) => Ui.Get<RadRadioButton>(form, radio).ToggleState = ToggleState.On;
	static string[] Texts(FileTreeForm form) => form.treeView.Nodes.Select(n => n.Text).OrderBy(t => t).ToArray();
	static string[] Checked(FileTreeForm form) => form.treeView.CheckedNodes.Select(n => n.Text).OrderBy(t => t).ToArray();

	/// <summary>
	/// Strip names on every node, as the strip button does it: "Copy of c.txt" becomes "c.txt".
	/// </summary>
	static void Strip(FileTreeForm form) {
		Select(form, "allRadio");
		Ui.Answer(Ui.Ok);
		Click(form, "stripNamesButton");
	}

	[Fact]
	public void OpenFolder_ListsTheFilesAndCopiesThemIntoTheWorkFolder() => Ui.Run(() => {
		File.WriteAllText(Path.Combine(folder, "a.csv"), "x");
		using (var zip = System.IO.Compression.ZipFile.Open(Path.Combine(folder, "pack.zip"), System.IO.Compression.ZipArchiveMode.Create)) zip.CreateEntry("inner.txt");
		var form = Opened(folder);
		Assert.Same(form.treeView, AppPaths.FileTree);
		// A second "a" gets the hidden suffix as digits; the zip is copied like any file and not
		// unpacked, as the archive extensions are hidden (FileTreeForm.cs:60, :187, :220).
		var texts = Texts(form);
		Assert.Equal(6, texts.Length);
		Assert.Contains("b.txt", texts);
		Assert.Single(texts, t => t == "a.txt" || t == "a.csv");
		Assert.Single(texts, t => t == "a1300064288.txt" || t == "a1300064288.csv");
		Assert.All(new[] { Work, Extract, Output }, name => Assert.True(Directory.Exists(Path.Combine(folder, name))));
		var tag = (NodeTag) Node(form, "b.txt").Tag;
		Assert.Equal(Path.Combine(folder, Work, "b.txt"), tag.FilePath);
		Assert.Equal("b.txt", tag.OriginalName);
		Assert.Equal("same", File.ReadAllText(tag.FilePath));
		Assert.Empty(Node(form, "pack.zip").Nodes);
		Assert.True(File.Exists(Path.Combine(folder, Work, "pack.zip")));
		Assert.True(File.Exists(Path.Combine(folder, "b.txt")));
		Assert.Equal("1300064998" + folder + "1300065014", Ui.Get<RadLabelElement>(form, "folderLabel").Text);
		Assert.False(Ui.Get<RadSplitButtonElement>(form, "openFolderButton").Enabled);
	});

	[Fact]
	public void CloseFolder_ClearsTheTreeAndLeavesTheFoldersOnDisk() => Ui.Run(() => {
		var form = Opened(folder);
		Click(form, "closeFolderButton");
		Assert.Empty(form.treeView.Nodes);
		Assert.Equal("1300044402", Ui.Get<RadLabel>(form, "countLabel").Text);
		Assert.True(File.Exists(Path.Combine(folder, Work, "a.txt")));
		Assert.True(Ui.Get<RadSplitButtonElement>(form, "openFolderButton").Enabled);
		Assert.False(Ui.Get<RadButtonElement>(form, "closeFolderButton").Enabled);
	});

	[Fact]
	public void RemoveDuplicates_DeletesTheSecondCopyAndItsNode() => Ui.Run(() => {
		var form = Opened(folder);
		Select(form, "allRadio");
		Ui.Answer(Ui.Ok);
		Click(form, "removeDuplicatesButton");
		Assert.Equal(new[] { "MessageBoxForm: 1300064283" }, Ui.Seen);
		var kept = Texts(form).Single(t => t == "a.txt" || t == "b.txt");
		Assert.Equal(new[] { "Copy of c.txt", "table.csv" }, Texts(form).Where(t => t != kept));
		Assert.Equal(new[] { kept, "Copy of c.txt", "table.csv" }.OrderBy(t => t), Directory.GetFiles(Path.Combine(folder, Work)).Select(Path.GetFileName).OrderBy(t => t));
		Assert.True(File.Exists(Path.Combine(folder, "a.txt")) && File.Exists(Path.Combine(folder, "b.txt")));
		Assert.Equal("1300044701", Ui.Get<RadLabel>(form, "countLabel").Text);
	});

	[Fact]
	public void ResolveCodes_StopsAtTheHiddenPattern() => Ui.Run(() => {
		var form = Opened(folder);
		Select(form, "allRadio");
		Ui.Answer(Ui.Ok);
		Click(form, "resolveCodesButton");
		// The pattern (FileTreeForm.cs:403) is the digits 1300064418, which no name holds.
		Assert.Equal(new[] { "MessageBoxForm: 1300064473" }, Ui.Seen);
		Assert.Equal(new[] { "a.txt", "b.txt", "Copy of c.txt", "table.csv" }, Texts(form));
	});

	[Fact]
	public void StripNames_AppliesTheMappingsAndMarksTheNode() => Ui.Run(() => {
		var form = Opened(folder);
		Strip(form);
		Assert.Equal(new[] { "MessageBoxForm: 1300064473" }, Ui.Seen);
		var node = Node(form, "c.txt");
		Assert.Equal("c.txt", ((NodeTag) node.Tag).NewName);
		Assert.Equal(Color.DarkBlue, node.ForeColor);
		Assert.Equal(new[] { "a.txt", "b.txt", "c.txt", "table.csv" }, Texts(form));
	});

	[Fact]
	public void BatchRename_PrefixesTheCheckedNamesAndHidesOnClose() => Ui.Run(() => {
		var form = Opened(folder);
		Node(form, "a.txt").Checked = true;
		Node(form, "table.csv").Checked = true;
		Click(form, "showAuxiliaryButton");
		var editor = AppPaths.FileNameEditor;
		Assert.Same(editor, AppPaths.AuxiliaryForm);
		Assert.True(editor.Visible);
		Ui.Get<RadRadioButton>(editor, "prefixRadioButton").ToggleState = ToggleState.On;
		Ui.Get<RadTextBox>(editor, "prefixTextBox").Text = "x_";
		Ui.Get<RadButton>(editor, "okButton").PerformClick();
		Assert.Equal(new[] { "b.txt", "Copy of c.txt", "x_a.txt", "x_table.csv" }, Texts(form));
		Ui.Get<RadButton>(editor, "resetButton").PerformClick();
		Assert.Equal(string.Empty, Ui.Get<RadTextBox>(editor, "prefixTextBox").Text);
		Assert.True(Ui.Get<RadRadioButton>(editor, "findRadioButton").IsChecked);
		editor.Close();
		Assert.False(editor.Visible);
		Assert.False(editor.IsDisposed);
		Click(form, "showAuxiliaryButton");
		Assert.Same(editor, AppPaths.FileNameEditor);
		Ui.Get<RadButton>(editor, "cancelButton").PerformClick();
		Assert.False(editor.Visible);
	});

	[Fact]
	public void EditMappings_AddsALineSavesItAndStripUsesIt() => Ui.Run(() => {
		var form = Opened(folder);
		Ui.Answer(Ui.Step<PairEditorForm>(editor => {
			Ui.Get<RadTextBox>(editor, "lineTextBox").Text = "table";
			Ui.Get<RadTextBox>(editor, "idTextBox").Text = "T1";
			Ui.Get<RadButton>(editor, "addButton").PerformClick();
			Ui.Get<RadButton>(editor, "saveButton").PerformClick();
			Ui.Get<RadButton>(editor, "closeButton").PerformClick();
		}), Ui.Ok);
		Click(form, "pairEditorButton");
		Assert.Equal("MessageBoxForm: Successfully saved changes", Ui.Seen[1]);
		Assert.EndsWith("table~T1" + Environment.NewLine, File.ReadAllText(AppPaths.MappingsFile));
		Strip(form);
		Assert.Contains("T1.csv", Texts(form));
	});

	[Fact]
	public void Options_OpensAndCloses() => Ui.Run(() => {
		var form = Opened(folder);
		Ui.Answer(Ui.Step<OptionsForm>(options => ((IButtonControl) options.AcceptButton).PerformClick()));
		Click(form, "optionsButton");
		Assert.Equal(new[] { "OptionsForm: Options" }, Ui.Seen);
	});

	[Fact]
	public void Undo_PutsBackTheLoadTimeNames() => Ui.Run(() => {
		var form = Opened(folder);
		Strip(form);
		Ui.Seen.Clear();
		Ui.Answer(Ui.Yes, Ui.Ok);
		Click(form, "undoButton");
		Assert.Equal(new[] { "MessageBoxForm: 1300064434", "MessageBoxForm: 1300066122" }, Ui.Seen);
		Assert.Equal(new[] { "a.txt", "b.txt", "Copy of c.txt", "table.csv" }, Texts(form));
		Assert.Equal(Color.Black, Node(form, "Copy of c.txt").ForeColor);
	});

	[Fact]
	public void Apply_MovesTheRenamedFilesToTheOutputFolder() => Ui.Run(() => {
		var form = Opened(folder);
		Strip(form);
		Ui.Answer(Ui.Ok);
		Click(form, "applyButton");
		var output = Path.Combine(folder, Output, "c.txt");
		Assert.Equal("c", File.ReadAllText(output));
		Assert.False(File.Exists(Path.Combine(folder, Work, "Copy of c.txt")));
		Assert.Equal(new[] { "a.txt", "b.txt", "table.csv" }, Directory.GetFiles(Path.Combine(folder, Work)).Select(Path.GetFileName).OrderBy(n => n).ToArray());
		var tag = (NodeTag) Node(form, "c.txt").Tag;
		Assert.Equal(output, tag.FilePath);
		Assert.Equal("c.txt", tag.OriginalName);
		Assert.Equal(Color.Black, Node(form, "c.txt").ForeColor);
	});

	[Fact]
	public void SelectionShortcuts_CheckAllNoneInvertAndRenamedOnly() => Ui.Run(() => {
		var form = Opened(folder);
		Select(form, "allRadio");
		Assert.Equal(4, form.treeView.CheckedNodes.Count);
		Select(form, "noneRadio");
		Assert.Empty(form.treeView.CheckedNodes);
		Node(form, "a.txt").Checked = true;
		Select(form, "invertRadio");
		Assert.Equal(new[] { "b.txt", "Copy of c.txt", "table.csv" }, Checked(form));
		Strip(form);
		// Picking another radio after Invert leaves the inverted checks as they are.
		Select(form, "noneRadio");
		Node(form, "a.txt").Checked = true;
		Select(form, "invertRadio");
		Select(form, "renamedRadio");
		Assert.Equal(new[] { "c.txt" }, Checked(form));
		Assert.Equal("1300044701", Ui.Get<RadLabel>(form, "countLabel").Text);
	});

	[Fact]
	public void ExpandAll_CollapsesAndExpandsTheTree() => Ui.Run(() => {
		var form = Opened(folder);
		var expand = Ui.Get<RadCheckBox>(form, "expandAllCheckBox");
		expand.ToggleState = ToggleState.Off;
		Assert.All(form.treeView.Nodes, n => Assert.False(n.Expanded));
		expand.ToggleState = ToggleState.On;
		Assert.All(form.treeView.Nodes, n => Assert.True(n.Expanded));
	});

	[Fact]
	public void RenameInTheTree_KeepsTheExtension() => Ui.Run(() => {
		var form = Opened(folder);
		Assert.Equal("bee.txt", Ui.EditLabel(form.treeView, Node(form, "b.txt"), "bee.txt"));
		Assert.Equal(Color.DarkBlue, Node(form, "bee.txt").ForeColor);
		// Another extension is refused.
		Assert.Equal("bee.txt", Ui.EditLabel(form.treeView, Node(form, "bee.txt"), "bee.doc"));
		// A name typed without its extension gets it back.
		Assert.Equal("cee.txt", Ui.EditLabel(form.treeView, Node(form, "bee.txt"), "cee"));
	});

	[Fact]
	public void PreviewAndTakeACellAsTheName() => Ui.Run(() => {
		var form = Opened(folder);
		var menu = Ui.Get<RadDropDownMenu>(form, "gridContextMenu");
		// With no node or cell selected both items do nothing.
		form.treeView.SelectedNode = null;
		menu.Items[0].PerformClick();
		menu.Items[1].PerformClick();
		var node = Node(form, "table.csv");
		form.treeView.SelectedNode = node;
		Ui.DoubleClick(form.treeView, node);
		var grid = Ui.Get<RadGridView>(form, "previewGrid");
		Assert.Equal(new[] { "name", "code", "Ann", "A17" }, ((System.Data.DataTable) grid.DataSource).Rows.Cast<System.Data.DataRow>().SelectMany(r => r.ItemArray).Cast<string>().ToArray());
		Application.DoEvents();
		Ui.RightClick(grid, 1, 1);
		Ui.Get<RadDropDownMenu>(form, "gridContextMenu").Items[0].PerformClick();
		Assert.Equal("A17.csv", node.Text);
		// The append item puts the hidden separator (FileTreeForm.cs:126) before the value.
		Ui.Get<RadDropDownMenu>(form, "gridContextMenu").Items[1].PerformClick();
		Assert.Equal("A171300053568A17.csv", node.Text);
	});
}
