using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: which keywords are phone numbers and where they are looked up,
/// which sources count, how settings are kept, and the dialogs' guards.
/// </summary>
public class RuleTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "007r-" + Guid.NewGuid().ToString("N"));

	public RuleTests() {
		Directory.CreateDirectory(folder);
		ConfigPaths.ConfigPath = Path.Combine(folder, "settings.ini");
		foreach (var source in DataSession.Paths) { source.Value = string.Empty; source.Checked = false; }
		CodeRegistry.Prefixes.Clear();
		AppState.EnabledSources.Clear();
	}

	public void Dispose() {
		Directory.Delete(folder, true);
	}

	[Theory]
	[InlineData("9876543210", "9876543210", 98765)]
	[InlineData("+91 98765-43210", "9876543210", 98765)]
	public void TenDigitNumbersAreKindFiveFiledUnderTheirFiveDigitSeries(string keyword, string code, int table) {
		Assert.True(FileInspector.IsPhoneNumber(keyword, out var found, out ItemBase item, true));
		Assert.Equal(code, found);
		Assert.Equal(5, item.Kind);
		Assert.Equal(table, item.Position);
		Assert.Equal(GroupKey.Unknown, ((CodeEntry)item).Info);
	}

	[Theory]
	[InlineData("abc")]
	[InlineData("12345")]
	public void OtherKeywordsAreNotPhoneNumbers(string keyword) {
		Assert.False(FileInspector.IsPhoneNumber(keyword, out _, out ItemBase item, true));
		Assert.Null(item);
	}

	[Fact]
	public void ARegisteredSeriesNamesItsGroupsDatabase() {
		CodeRegistry.Prefixes[9876] = new GroupKey(2, 3);
		Assert.True(FileInspector.IsPhoneNumber("9876543210", out _, out ItemBase item, true));
		Assert.Equal(new GroupKey(2, 3), ((CodeEntry)item).Info);

		var dir = JobTests.Source(folder);
		AppState.EnabledSources.Add(DataSession.Paths[0]);
		Assert.False(SqliteRecordFinder.TryFindRecords(new[] { "9876543210" }, out var results));
		Assert.Null(Assert.Single(results));
		JobTests.Database(Path.Combine(dir, "-408680223-408671366-408680872-408670873"), "98765");
		Assert.Throws<SQLiteException>(() => SqliteRecordFinder.TryFindRecords(new[] { "9876543210" }, out results));
	}

	[Fact]
	public void NoKeywordOrNoPhoneNumberFindsNothing() {
		Assert.False(SqliteRecordFinder.TryFindRecords(new string[0], out var results));
		Assert.Empty(results);
		Assert.False(SqliteRecordFinder.TryFindRecords(new[] { "abc", "12" }, out results));
		Assert.Equal(2, results.Length);
	}

	[Fact]
	public void TypedFullWidthListsSplitLikePlainOnes() {
		Assert.Equal("9876543210,98123 45678", PathHelper.Normalize(" ９８７６５４３２１０，９８１２３\u300045678 ", NormalizeMode.None));
	}

	[Fact]
	public void AnUncheckedOrMissingSourceFolderDoesNotCount() {
		var dir = JobTests.Source(folder, JobTests.SourcePattern);
		DataSession.Paths[0].Checked = false;
		DataSession.Paths[1].Value = Path.Combine(folder, "missing");
		DataSession.Paths[1].Checked = true;
		DataSession.ReloadSources();
		using (var form = new MainForm()) {
			form.Show();
			Application.DoEvents();
			string message = null;
			Ui.Answer(Ui.MessageBox(DialogResult.OK, text => message = text));
			Assert.False((bool)Ui.Call(form, "CheckSelectedSearchTypeValid"));
			Assert.Equal("-408650967", message);
			Assert.Empty(AppState.EnabledSources);
		}
	}

	[Fact]
	public void SourcesAreKeptInTheSettingsFileAndARelativeFolderIsResolved() {
		DataSession.Paths[2].Value = "data";
		DataSession.Paths[2].Checked = true;
		DataSession.Paths[3].Checked = true;
		DataSession.ReloadSources();
		DataSession.Paths[2].Value = string.Empty;
		DataSession.InitializeOptions();
		Assert.Equal("data", DataSession.Paths[2].Value);
		Assert.True(DataSession.Paths[2].Checked);
		Assert.False(DataSession.Paths[3].Checked);
		Assert.Equal(Path.Combine(AppPaths.ProgramDirectory, "data"), Assert.Single(DataSession.Sources).FullPath);
	}

	[Fact]
	public void AConfiguredDataFolderThatIsGoneFallsBack() {
		File.WriteAllText(ConfigPaths.ConfigPath, "[-408674237]\n-408651145=" + Path.Combine(folder, "gone") + "\n-408676589=3\n");
		using (var form = new MainForm()) {
			form.Show();
			Application.DoEvents();
		}
		Assert.Equal(3, AppState.SearchLimit);
		Assert.Equal(Directory.Exists(AppPaths.DefaultDataPath) ? AppPaths.DefaultDataPath : AppPaths.ProgramDirectory, AppState.DataPath);
		AppState.SearchLimit = 0;
	}

	[Fact]
	public void ThePromptAcceptsOnlyTextWithADigit() {
		using (var dialog = new InputDialog("t")) {
			var box = Ui.Field<RadTextBox>(dialog, "radTextBoxComment");
			var ok = Ui.Field<RadButton>(dialog, "radButtonOk");
			box.Text = "abc";
			Assert.False(ok.Enabled);
			box.Text = "abc1";
			Assert.True(ok.Enabled);
		}
	}

	[Fact]
	public void PickingTheStoredDataFolderAgainLeavesOkDisabled() {
		var settings = new BrowseSettings("c") { SelectedPath = folder };
		using (var dialog = new FolderSettingsDialog(settings)) {
			dialog.Show();
			Ui.Answer(Ui.FolderDialog(folder.ToUpperInvariant()));
			Ui.Field<RadButton>(dialog, "radButton1").PerformClick();
			Assert.False(Ui.Field<RadButton>(dialog, "radButtonOk").Enabled);
		}
	}

	[Fact]
	public void ACancelledListPickSearchesNothing() {
		Ui.Answer(Ui.Dialog<Form>(d => d.DialogResult = DialogResult.Cancel));
		Assert.False(SelectionPicker.TryPick("t", out var path, out var keywords, string.Empty, false));
		Assert.Null(path);
		Assert.Empty(keywords);
	}

	[Fact]
	public void ExportAddsTheExtensionOnlyWhenItIsMissing() {
		var table = new System.Data.DataTable("t");
		table.Columns.Add("a");
		table.Rows.Add("1");
		var path = Path.Combine(folder, "out.csv");
		using (var export = new ExportForm(path, new[] { table })) {
			export.Show();
			export.Controls.OfType<RadRadioButton>().Last().IsChecked = true;
			export.AcceptButton.PerformClick();
			Assert.Equal(DialogResult.OK, export.DialogResult);
		}
		Assert.Equal(new[] { path }, Directory.GetFiles(folder, "out*"));
	}
}
