using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs, run through the main window as the program joins it. Hidden strings are the
/// stand-in's digits, so a file a pattern must match is named by those digits.
/// </summary>
public class JobTests : IDisposable {
	internal const string SourcePattern = "-408680391", ScanFile = "-408671006-408650894", UnknownGroupFile = "-408673742-408671366-408670873";
	readonly string folder = Path.Combine(Path.GetTempPath(), "007-" + Guid.NewGuid().ToString("N"));
	readonly MainForm form;

	public JobTests() {
		Directory.CreateDirectory(folder);
		ConfigPaths.ConfigPath = Path.Combine(folder, "settings.ini");
		foreach (var source in DataSession.Paths) { source.Value = string.Empty; source.Checked = false; }
		AppState.SearchLimit = 0;
		CodeRegistry.Prefixes.Clear();
		form = new MainForm();
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		form.Dispose();
		AppState.FilterDialog?.Dispose();
		Directory.Delete(folder, true);
	}

	RadGridView Grid => Ui.Field<RadGridView>(form, "gridData");
	DataTable Table => Ui.Field<DataTable>(form, "dt");
	RadButtonElement Button(string name) => Ui.Field<RadButtonElement>(form, name);

	/// <summary>
	/// Source 1 is a folder holding the given files (empty SQLite databases) and is searched.
	/// </summary>
	internal static string Source(string parent, params string[] files) {
		var dir = Path.Combine(parent, "source");
		Directory.CreateDirectory(dir);
		foreach (var file in files) Database(Path.Combine(dir, file));
		DataSession.Paths[0].Value = dir;
		DataSession.Paths[0].Checked = true;
		DataSession.ReloadSources();
		return dir;
	}

	internal static void Database(string path, params string[] tables) {
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			foreach (var table in tables)
				using (var command = new SQLiteCommand("CREATE TABLE \"" + table + "\" (number TEXT)", connection)) command.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// Types keywords into the prompt of the typed search and collects the message that follows.
	/// </summary>
	string TypedSearch(string keywords) {
		string message = null;
		Ui.Answer(Ui.Dialog<InputDialog>(d => {
			Ui.Field<RadTextBox>(d, "radTextBoxComment").Text = keywords;
			Ui.Field<RadButton>(d, "radButtonOk").PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonOpenData").PerformClick();
		return message;
	}

	/// <summary>
	/// Result rows as a search with matches leaves them.
	/// </summary>
	void Results(params string[] numbers) {
		foreach (var number in numbers) Table.Rows.Add(number, number, "Name", "2024-01-31", "c", "o", "1");
		Ui.Call(form, "EnableSaveQueryContainer", true);
		Button("buttonFilter").Enabled = Button("buttonReset").Enabled = true;
	}

	[Fact]
	public void StartsWithTheResultGrid() {
		Assert.Equal(7, Table.Columns.Count);
		Assert.False(Button("buttonFilter").Enabled);
	}

	[Fact]
	public void SearchTypedKeywordsStopsAtTheSourcePatternThenAtTheDatabaseNameThenAtTheQuery() {
		var dir = Source(folder, "numbers.db");
		string message = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonOpenData").PerformClick();
		Assert.Equal("-408650967", message);

		Database(Path.Combine(dir, SourcePattern));
		Assert.Equal("-408651066", TypedSearch("9876543210,+919812345678 abc"));
		Assert.Equal(new[] { "9876543210", "+919812345678", "abc" }, Table.Rows.Cast<DataRow>().Select(r => (string)r[0]));
		Assert.Equal("-408673742", Table.Rows[1][4]);
		Assert.Equal(string.Empty, Table.Rows[2][4]);
		Assert.True(Button("buttonFilter").Enabled);
		Assert.False(Ui.Field<RadRibbonBarGroup>(form, "groupExport").Enabled);

		Database(Path.Combine(dir, UnknownGroupFile), "98765");
		Ui.Answer(Ui.Dialog<InputDialog>(d => {
			Ui.Field<RadTextBox>(d, "radTextBoxComment").Text = "9876543210";
			Ui.Field<RadButton>(d, "radButtonOk").PerformClick();
		}));
		var error = Assert.Throws<SQLiteException>(() => Button("buttonOpenData").PerformClick());
		Assert.Contains("syntax error", error.Message);
	}

	[Fact]
	public void SearchKeywordsFromAPickedListFile() {
		Source(folder, SourcePattern);
		var list = Path.Combine(folder, "list.txt");
		File.WriteAllText(list, "9876543210\r\n12345, 9812345678\n");
		string message = null;
		Ui.Answer(Ui.FileDialog(list), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonPickKeywords").PerformClick();
		Assert.Equal("-408651066", message);
		Assert.Equal(3, Table.Rows.Count);
		Assert.Equal(list, Ui.Field<RadLabelElement>(form, "labelSearchValue").Text);
	}

	[Fact]
	public void ScanWholeDatabasesEndsWithoutRowsAtTheHiddenExtension() {
		var dir = Source(folder, SourcePattern);
		Database(Path.Combine(dir, ScanFile), "98765", "-40868195698765");
		string message = null;
		Ui.Answer(Ui.Dialog<FolderSelectionForm>(d => {
			d.Controls.OfType<RadTextBox>().Single().Text = "1";
			d.AcceptButton.PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonSearchKeyword").PerformClick();
		Assert.Equal("-408651066", message);
		Assert.Equal(0, Table.Rows.Count);
	}

	[Fact]
	public void FilterStopsAtTheLiteralColumnName() {
		Results("9876543210", "9812345678");
		Exception error = null;
		Ui.Answer(Ui.Dialog<FilterDialog>(d => {
			Ui.Field<RadTextBox>(d, "fromValue").Text = "987";
			try { Ui.Field<RadButton>(d, "acceptButton").PerformClick(); } catch (Exception e) { error = e; }
			Ui.Field<RadButton>(d, "cancelButton").PerformClick();
		}));
		Button("buttonFilter").PerformClick();
		Assert.IsType<NullReferenceException>(error);
		Assert.Null(Grid.Columns["DocID"]);
		Assert.Equal(2, Grid.ChildRows.Count);
	}

	[Fact]
	public void ResetClearsTheResults() {
		Results("9876543210");
		Button("buttonReset").PerformClick();
		Assert.Equal(0, Table.Rows.Count);
		Assert.False(Button("buttonFilter").Enabled);
		Assert.False(Ui.Field<RadRibbonBarGroup>(form, "groupExport").Enabled);
	}

	[Fact]
	public void RemoveDuplicatesKeepsOneRowBecauseTheKeyFormatIsHidden() {
		Results("9876543210", "9876543210", "9812345678");
		string message = null;
		Ui.Answer(Ui.Dialog<ColumnPicker>(d => {
			d.Controls.OfType<RadCheckBox>().First().Checked = true;
			d.AcceptButton.PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonRemoveDuplicates").PerformClick();
		Assert.Equal("2-408651768", message);
		Assert.Equal("9876543210", Assert.Single(Table.Rows.Cast<DataRow>())[0]);
	}

	[Fact]
	public void ExportWritesTheVisibleRowsToTheDataFolderOrBesideThePickedList() {
		Results("9876543210", "9812345678");
		AppState.DataPath = folder;
		Ui.Answer(Ui.Dialog<ExportForm>(d => d.AcceptButton.PerformClick()));
		Button("buttonExport").PerformClick();
		var file = Assert.Single(Directory.GetFiles(folder, "-408651610*-408672499.xlsx"));
		using (var package = new ExcelPackage(new FileInfo(file))) {
			var sheet = package.Workbook.Worksheets["-408651700"];
			Assert.Equal("-408671177", sheet.Cells[1, 1].Text);
			Assert.Equal("9812345678", sheet.Cells[3, 1].Text);
		}

		var lists = Directory.CreateDirectory(Path.Combine(folder, "lists")).FullName;
		Ui.Field<RadLabelElement>(form, "labelSearchValue").Text = Path.Combine(lists, "list.txt");
		Ui.Answer(Ui.Dialog<ExportForm>(d => {
			d.Controls.OfType<RadRadioButton>().Last().IsChecked = true;
			d.AcceptButton.PerformClick();
		}));
		Button("buttonExport").PerformClick();
		var csv = Assert.Single(Directory.GetFiles(lists, "list-408651693*-408672499.csv"));
		Assert.Equal(3, File.ReadAllLines(csv).Length);
	}

	[Fact]
	public void ConfigureTheSourceFoldersAcceptsOnlyTemplateFolders() {
		var good = Directory.CreateDirectory(Path.Combine(folder, "good")).FullName;
		var bad = Directory.CreateDirectory(Path.Combine(folder, "bad")).FullName;
		File.WriteAllText(Path.Combine(good, "template.hdr.rtf"), "");
		string warning = null, message = null;
		Ui.Answer(Ui.Dialog<FolderSettingsForm>(d => {
			Ui.Answer(Ui.FolderDialog(good));
			Ui.Field<RadButton>(d, "Path1_browse").PerformClick();
			Ui.Answer(Ui.FolderDialog(bad), Ui.MessageBox(DialogResult.OK, text => warning = text));
			Ui.Field<RadButton>(d, "Path2_browse").PerformClick();
			Ui.Field<RadButton>(d, "btnSaveSearch").PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonDatabaseSettings").PerformClick();
		Assert.StartsWith("Please select a valid template folder", warning);
		Assert.Equal("-408651638", message);
		Assert.Equal(good, DataSession.Paths[0].Value);
		Assert.True(DataSession.Paths[0].Checked);
		Assert.Equal(string.Empty, DataSession.Paths[1].Value);
		Assert.Equal(new[] { good }, DataSession.Sources.Select(s => s.FullPath));
		Assert.Contains(good, File.ReadAllText(ConfigPaths.ConfigPath));
	}

	[Fact]
	public void SetTheDataFolderStoresItForTheNextStart() {
		string message = null;
		Ui.Answer(Ui.Dialog<FolderSettingsDialog>(d => {
			Ui.Answer(Ui.FolderDialog(folder));
			Ui.Field<RadButton>(d, "radButton1").PerformClick();
			Ui.Field<RadButton>(d, "radButtonOk").PerformClick();
		}), Ui.MessageBox(DialogResult.OK, text => message = text));
		Button("buttonFolderSettings").PerformClick();
		Assert.Equal("-408651540", message);
		Assert.Equal(folder, AppState.DataPath);
		AppState.DataPath = null;
		using (var next = new MainForm()) {
			next.Show();
			Application.DoEvents();
		}
		Assert.Equal(folder, AppState.DataPath);
	}

	[Fact]
	public void AboutShowsTheAboutBox() {
		string title = null;
		Ui.Answer(Ui.Dialog<AboutForm>(d => { title = d.Text; d.AcceptButton.PerformClick(); }));
		Button("buttonAbout").PerformClick();
		Assert.Equal("007_part", title);
	}
}
