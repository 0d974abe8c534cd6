using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// One test a job, through the main window as the program builds it.
/// </summary>
public class JobTests {
	internal static readonly string[] Ann = { "Ann", "Lee", "1 Main St", "Springfield", "12345", "555-0100" };
	internal static readonly string[] Bob = { "Bob", "Ray", "2 Oak Ave", "Shelbyville", "67890", "555-0101" };

	internal static MainForm Shown() {
		MainForm f = new MainForm();
		f.Show();
		return f;
	}

	/// <summary>
	/// The window as openDatabase leaves it (adapter, builder, bound table, buttons enabled), built
	/// with this test's own query: the tool's SELECT (MainForm.cs:503) and its ID column name
	/// (:530) are hidden, so the tool itself never gets a database open.
	/// </summary>
	internal static MainForm Opened(string path) {
		MainForm f = Shown();
		SQLiteDataAdapter adapter = new SQLiteDataAdapter("SELECT * FROM persons", ConnectionStrings.getConnectionString(path)) { MissingSchemaAction = MissingSchemaAction.AddWithKey };
		DataTable table = new DataTable();
		adapter.Fill(table);
		Ui.Set(f, "gridDataAdapter", adapter);
		Ui.Set(f, "gridCommBuilder", new SQLiteCommandBuilder(adapter));
		Ui.Set(f, "gridTable", table);
		Grid(f).DataSource = table;
		Ui.Call(f, "databaseOpenUiUpdate", true);
		Ui.Call(f, "assessPostIOTasks");
		return f;
	}

	internal static RadGridView Grid(MainForm f) => Ui.Get<RadGridView>(f, "mainGrid");
	internal static RadButtonElement Button(MainForm f, string name) => Ui.Get<RadButtonElement>(f, name);
	internal static void Click(MainForm f, string name) => Button(f, name).PerformClick();
	internal static void Accept(Form dialog) => dialog.AcceptButton.PerformClick();

	[Fact]
	public void Start_ShowsTheWindowWithItsGridUnderBothNames() => Ui.Run(() => {
		MainForm f = Shown();
		Assert.Same(Grid(f), AppState.mainGrid);
		Assert.Same(Grid(f), AppState.Grid);
		Assert.Equal(PathDefaults.getLocalDBDir(), AppState.localDBDir);
		Assert.False(Button(f, "SaveDatabaseElement").Enabled);
		Assert.False(Ui.Get<RadRibbonBarGroup>(f, "radRibbonBarGroup2").Enabled);
	});

	[Theory]
	[InlineData("CreateDatabaseElement", "createDbElement_Click")]
	[InlineData("OpenDatabaseElement", "openDbElement_Click")]
	[InlineData("exportCsvElement", "exportCsvElement_Click")]
	public void CreateOpenAndTemplate_StopAtTheirHiddenFileFilter(string element, string handler) => Ui.Run(() => {
		MainForm f = Shown();
		ArgumentException x = Assert.Throws<ArgumentException>(() => Click(f, element));
		Assert.Contains("set_Filter", x.StackTrace);
		Assert.Contains("MainForm." + handler, x.StackTrace);
	});

	[Fact]
	public void Add_EditorRecordBecomesANewRow() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann));
		Ui.Answer(d => {
			string[] values = { " Cy ", "Doe", "3 Elm St", "Ogdenville", "11111", "555-0102" };
			RadTextBox[] boxes = Ui.All<RadTextBox>(d).ToArray();
			for (int i = 0; i < values.Length; i++) boxes[i].Text = values[i];
			Accept(d);
		});
		Click(f, "AddSuspectElement");
		DataTable table = Ui.Get<DataTable>(f, "gridTable");
		Assert.Equal(new object[] { "Cy", "Doe", "3 Elm St", "Ogdenville", "11111", "555-0102" }, table.Rows[1].ItemArray.Skip(1));
		Assert.Equal(DataRowState.Added, table.Rows[1].RowState);
		Assert.True(Button(f, "SaveDatabaseElement").Enabled);
		Assert.Equal(new[] { "RecordEditorForm: Record" }, Ui.Seen);
	});

	[Fact]
	public void Edit_StopsAtTheHiddenColumnNames() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann));
		Grid(f).CurrentRow = Grid(f).Rows[0];
		NullReferenceException x = Assert.Throws<NullReferenceException>(() => Click(f, "EditSuspectElement"));
		Assert.Contains("MainForm.editSuspectButton_Click", x.StackTrace);
		Assert.Null(Grid(f).Rows[0].Cells[StringTable.Get(622036679)]);
	});

	[Fact]
	public void Delete_ConfirmedRowIsMarkedDeleted() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann, Bob));
		Grid(f).CurrentRow = Grid(f).Rows[1];
		Ui.Answer(Ui.Ok);
		Click(f, "DeleteSuspectElement");
		Assert.Equal(new[] { "MessageBoxForm: 622056881" }, Ui.Seen);
		Assert.Equal(DataRowState.Deleted, Ui.Get<DataTable>(f, "gridTable").Rows[1].RowState);
		Assert.Equal(1, Grid(f).RowCount);
		Assert.True(Button(f, "SaveDatabaseElement").Enabled);
	});

	[Fact]
	public void Save_WritesTheChangesToTheFile() => Ui.Run(() => {
		string db = Ui.NewDb(Ann, Bob);
		MainForm f = Opened(db);
		Grid(f).CurrentRow = Grid(f).Rows[0];
		Ui.Answer(Ui.Ok, Ui.Ok);
		Click(f, "DeleteSuspectElement");
		Click(f, "SaveDatabaseElement");
		Assert.Equal(new[] { "Bob" }, Ui.Names(db));
		Assert.Equal("MessageBoxForm: 622057168", Ui.Seen[1]);
		Assert.False(Button(f, "SaveDatabaseElement").Enabled);
	});

	[Fact]
	public void Close_AsksAboutUnsavedChangesThenResetsTheWindow() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann));
		Grid(f).CurrentRow = Grid(f).Rows[0];
		Ui.Answer(Ui.Ok, Ui.Cancel, Ui.Ok);
		Click(f, "DeleteSuspectElement");
		Click(f, "CloseDatabaseElement");
		Assert.NotNull(Grid(f).DataSource);
		Click(f, "CloseDatabaseElement");
		Assert.Null(Grid(f).DataSource);
		Assert.Null(Ui.Get<DataTable>(f, "gridTable"));
		Assert.True(Button(f, "CreateDatabaseElement").Enabled);
		Assert.False(Button(f, "CloseDatabaseElement").Enabled);
		Assert.Equal(new[] { "MessageBoxForm: 622056881", "MessageBoxForm: 622056755", "MessageBoxForm: 622056755" }, Ui.Seen);
	});

	[Fact]
	public void BulkSet_StopsAtTheHiddenColumnName() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann));
		Grid(f).CurrentRow = Grid(f).Rows[0];
		Ui.Answer(d => {
			Ui.All<RadTextBox>(d).Single(t => t.Name == StringTable.NameTextBoxNewFirst).Text = "Zed";
			Accept(d);
		});
		Click(f, "filterElement");
		Assert.Contains("FilterDialog.ButtonOK_Click", Assert.IsType<NullReferenceException>(Assert.Single(Ui.Errors)).StackTrace);
		Assert.Equal("Ann", Grid(f).Rows[0].Cells["FirstName"].Value);
	});

	[Fact]
	public void Import_StopsAtTheHiddenHeaderNames() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann));
		string csv = Path.Combine(Ui.Dir, Guid.NewGuid().ToString("N") + ".csv");
		File.WriteAllText(csv, "First Name,Last Name,Address,City,Zip,Phones\nCy,Doe,3 Elm St,Ogdenville,11111,555-0102\n");
		Ui.Answer(Ui.Pick(csv), Ui.Ok);
		Click(f, "importCSVFileElement");
		Assert.Equal(new[] { "DialogForm: Open", "MessageBoxForm: 622056921" }, Ui.Seen);
		Assert.Equal(1, Grid(f).RowCount);
	});

	[Fact]
	public void Export_WritesTheVisibleRowsToAWorkbook() => Ui.Run(() => {
		MainForm f = Opened(Ui.NewDb(Ann, Bob));
		Grid(f).FilterDescriptors.Add("City", FilterOperator.IsEqualTo, "Shelbyville");
		string xlsx = Path.Combine(Ui.Dir, Guid.NewGuid().ToString("N") + ".xlsx");
		Ui.Answer(Ui.Pick(xlsx), Ui.Ok);
		Click(f, "exportGridElement");
		Assert.Equal("MessageBoxForm: 622056663", Ui.Seen[1]);
		using (ZipArchive zip = ZipFile.OpenRead(xlsx)) {
			string text = string.Concat(zip.Entries.Where(e => e.FullName.StartsWith("xl/")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
			Assert.Contains("Shelbyville", text);
			Assert.DoesNotContain("Springfield", text);
		}
	});

	[Fact]
	public void SetDatabaseFolder_ChosenFolderIsKept() => Ui.Run(() => {
		// The browser's root is the documents folder; the test hands it a folder of its own instead.
		FieldInfo root = typeof(PathDefaults).GetField("defaultFolder");
		object documents = root.GetValue(null);
		string folder = Directory.CreateDirectory(Path.Combine(Ui.Dir, Guid.NewGuid().ToString("N"))).FullName;
		root.SetValue(null, folder);
		try {
			MainForm f = Shown();
			AppState.localDBDir = Ui.Dir;
			Ui.Answer(d => {
				TreeView tree = Ui.All<TreeView>(d).Single();
				tree.SelectedNode = tree.Nodes[0];
				Accept(d);
			}, Ui.Ok);
			Click(f, "configurationElement");
			Assert.Equal(folder, AppState.localDBDir);
			Assert.Equal(new[] { "SettingsForm: 622056412", "MessageBoxForm: 622055987" }, Ui.Seen);
		} finally {
			root.SetValue(null, documents);
		}
	});

	[Fact]
	public void About_ShowsTheAboutBox() => Ui.Run(() => {
		MainForm f = Shown();
		Ui.Answer(Accept);
		Click(f, "AboutButton");
		Assert.Equal(new[] { "AboutForm: 1064363865" }, Ui.Seen);
	});

	[Fact]
	public void Quit_AsksOnlyWhileChangesAreUnsaved() => Ui.Run(() => {
		MainForm clean = Shown();
		clean.Close();
		Assert.True(clean.IsDisposed);
		MainForm f = Opened(Ui.NewDb(Ann));
		Grid(f).CurrentRow = Grid(f).Rows[0];
		Ui.Answer(Ui.Ok, Ui.Cancel, Ui.Ok);
		Click(f, "DeleteSuspectElement");
		f.Close();
		Assert.False(f.IsDisposed);
		f.Close();
		Assert.True(f.IsDisposed);
		Assert.Equal(new[] { "MessageBoxForm: 622056881", "MessageBoxForm: 622057304", "MessageBoxForm: 622057304" }, Ui.Seen);
	});
}
