using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the cell-ID tool, run through its main window on a small operator database made
/// here, then the rules and error paths they rest on.
/// </summary>
public sealed class JobTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "f003-" + Guid.NewGuid().ToString("N"));
	readonly string dbPath;

	public JobTests()
	{
		AppState.strDatabasePath = Path.Combine(dir, "Databases");
		Directory.CreateDirectory(AppState.strDatabasePath);
		Paths.UserSettings = Path.Combine(dir, "UserSettings.ini");
		AppState.bIsIndividualDb = true;
		AppState.iMCCIndex = AppState.iNetworkIndex = -1;
		AppState.strIndividualDbPath = null;
		// Codes 1 and 16: the first MCC entry and the sixteenth network entry.
		dbPath = Path.Combine(AppState.strDatabasePath, "001_16.db");
		using (var connection = new SQLiteConnection("Data Source=" + dbPath))
		{
			connection.Open();
			using (var command = new SQLiteCommand("CREATE TABLE Cells (Rat INTEGER, AreaCode INTEGER, CellId INTEGER, LAC TEXT, Latitude REAL, Longitude REAL, Active INTEGER);" +
				"INSERT INTO Cells VALUES (1, 26, 5, 'north 12', 47.5, 19.05, 1), (1, 26, 6, 'north 13', 47.5, 19.05, 1), (3, 30, 700, 'south 1', 46.2, 20.1, 0);", connection))
			{
				command.ExecuteNonQuery();
			}
		}
	}

	public void Dispose()
	{
		Ui.StopAll();
		foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
		{
			form.Dispose();
		}
		SQLiteConnection.ClearAllPools();
		Directory.Delete(dir, true);
	}

	static MainRibbonForm OpenMain()
	{
		var form = new MainRibbonForm();
		form.Show();
		return form;
	}

	static void Click(Form form, string button) => Ui.Field<RadButtonElement>(form, button).PerformClick();

	/// <summary>
	/// The map button refuses at the key check, so the source dialog is opened directly, as
	/// MapGroup_Click would open it after the check.
	/// </summary>
	static DialogResult ChooseSource(int mccIndex, int mncIndex)
	{
		using (var f = new SourceSelectionForm())
		{
			f.Show();
			Ui.Field<RadDropDownList>(f, "mccField").SelectedIndex = mccIndex;
			Ui.Field<RadDropDownList>(f, "mncField").SelectedIndex = mncIndex;
			Ui.Field<RadButton>(f, "okBtn").PerformClick();
			return f.DialogResult;
		}
	}

	/// <summary>
	/// Binds rows the way the query handler does after reading them.
	/// </summary>
	static RadGridView Bind(MainRibbonForm form, params object[][] rows)
	{
		var table = (DataTable)Ui.Call(form, "CreateResultSetTemplate");
		foreach (object[] row in rows)
		{
			table.Rows.Add(row);
		}
		var grid = Ui.Field<RadGridView>(form, "CellIDGrid");
		grid.DataSource = table;
		GridHelper.SetDisplayOptions(grid);
		Ui.Field<RadButtonElement>(form, "RadViewInGoogleMap").Enabled = true;
		Ui.Field<RadButtonElement>(form, "RadMapResult").Enabled = true;
		return grid;
	}

	static readonly object[][] ThreeRows =
	{
		new object[] { "1", 26, "5", "north 12", 47.5, 19.05, 1 },
		new object[] { "1", 26, "6", "north 13", 47.5, 19.05, 1 },
		new object[] { "3", 30, "700", "south 1", 46.2, 20.1, 0 },
	};

	[Fact]
	public void ChooseSource_StopsAtTheRefusedKeyCheck()
	{
		using (var form = OpenMain())
		{
			string warning = null;
			Ui.Answer(Ui.MessageBox(t => warning = t));
			Click(form, "buttonMap");
			// MainRibbonForm.cs:72: the key check refuses every key, so no source dialog opens.
			Assert.Equal("1925106259", warning);
			Assert.Null(AppState.DatabasePath);
		}
	}

	[Fact]
	public void SourceDialog_ChoosesTheDatabaseAndItsCellsAreCounted()
	{
		Assert.Equal(DialogResult.OK, ChooseSource(0, 15));
		Assert.Equal(dbPath, AppState.DatabasePath);
		Assert.Equal((1, 16, true), (AppState.SelectedCellId, AppState.SelectedRat, AppState.bIs16Bit));
		Assert.Equal((0, 15), (AppState.iMCCIndex, AppState.iNetworkIndex));

		QueryExecutor.GetTowerStats(AppState.SelectedCellId, AppState.SelectedRat, out QueryResult stats);
		Assert.Equal((2, 1), (stats.ActiveCellCount, stats.InactiveCellCount));
	}

	[Fact]
	public void QueryCells_StopsAtTheHiddenSelectText()
	{
		ChooseSource(0, 15);
		using (var form = OpenMain())
		{
			// What MapGroup_Click does after the check and the source dialog.
			Ui.Call(form, "SetQueryButtons", true);
			Ui.Answer(Ui.Dialog<FilterDialog>(f =>
			{
				f.m_ci_LacItem.Text = "1A";
				Ui.Field<RadButton>(f, "m_searchBtn").PerformClick();
			}));
			var ex = Assert.Throws<SQLiteException>(() => Click(form, "RadQueryWithParams"));

			// MainRibbonForm.cs:146: the select text before the where clause is hidden.
			Assert.Contains("1925106513", ex.Message);
			Assert.Equal("[AreaCode] = 26", AppState.FilterForm.WhereClause);
		}
	}

	[Fact]
	public void Reset_EmptiesTheGridAndFreesTheSourceChoice()
	{
		using (var form = OpenMain())
		{
			Ui.Call(form, "SetQueryButtons", true);
			var grid = Bind(form, ThreeRows);

			Click(form, "buttonClear");

			Assert.Null(grid.DataSource);
			Assert.True(Ui.Field<RadButtonElement>(form, "buttonMap").Enabled);
			Assert.False(Ui.Field<RadButtonElement>(form, "RadQueryWithParams").Enabled);
			Assert.False(Ui.Field<RadButtonElement>(form, "RadMapResult").Enabled);
		}
	}

	[Fact]
	public void ViewOnMap_WarnsWithoutARowOrLocation()
	{
		using (var form = OpenMain())
		{
			var grid = Bind(form, new object[] { "1", 26, "5", "north 12", 0d, 19.05, 1 });
			var seen = new System.Collections.Generic.List<string>();
			grid.CurrentRow = grid.Rows[0];
			Ui.Answer(Ui.MessageBox(seen.Add));
			Click(form, "RadViewInGoogleMap");
			grid.CurrentRow = null;
			Ui.Answer(Ui.MessageBox(seen.Add));
			Click(form, "RadViewInGoogleMap");

			Assert.Equal(new[] { "1925105904", "1925105872" }, seen);
		}
	}

	[Fact]
	public void Export_ReportsTheFilteredRowsAndSavesThem()
	{
		using (var form = OpenMain())
		{
			var grid = Bind(form, ThreeRows);
			grid.FilterDescriptors.Add(new FilterDescriptor("1925105838", FilterOperator.IsEqualTo, 26));
			string file = Path.Combine(dir, "report.xlsx");
			DataTable reported = null;
			Ui.Answer(Ui.Dialog<ReportForm>(f =>
			{
				reported = Ui.Field<DataTable[]>(f, "tables")[0];
				f.Save(file);
				f.DialogResult = DialogResult.Cancel;
			}));
			Click(form, "RadMapResult");

			Assert.Equal(2, reported.Rows.Count);
			// The column to leave out has a hidden name, so none is removed.
			Assert.Equal(7, reported.Columns.Count);
			Assert.True(new FileInfo(file).Length > 0);
		}
	}

	[Fact]
	public void SetKey_KeepsOkDisabledForATypedKey()
	{
		using (var form = OpenMain())
		{
			bool okEnabled = true;
			Ui.Answer(Ui.Dialog<SettingsDialog>(f =>
			{
				Ui.Field<RadTextBox>(f, "valueBox").Text = "typed-key";
				okEnabled = Ui.Field<RadButton>(f, "okButton").Enabled;
				f.DialogResult = DialogResult.Cancel;
			}));
			Click(form, "SingleCellGroup");

			Assert.False(okEnabled);
			Assert.Equal("", AppState.GoogleMapsApiKey);
			Assert.False(File.Exists(Paths.UserSettings));
		}
	}

	[Fact]
	public void About_OpensTheAboutBox()
	{
		using (var form = OpenMain())
		{
			bool shown = false;
			Ui.Answer(Ui.Dialog<AboutForm>(f => { shown = true; f.DialogResult = DialogResult.OK; }));
			Click(form, "AboutMenuGroup");
			Assert.True(shown);
		}
	}

	[Fact]
	public void GridFilter_CountsRowsAndEnablesActionsOnlyWhileRowsShow()
	{
		using (var form = OpenMain())
		{
			var grid = Bind(form, ThreeRows);
			grid.FilterDescriptors.Add(new FilterDescriptor("1925105838", FilterOperator.IsEqualTo, 30));
			Assert.True(Ui.Field<RadButtonElement>(form, "RadViewInGoogleMap").Enabled);
			// The "shown of total" format is hidden, so the label holds its digits.
			Assert.Equal("1925103219", Ui.Field<RadLabelElement>(form, "ResultCountLabel").Text);

			grid.FilterDescriptors.Add(new FilterDescriptor("1925105838", FilterOperator.IsEqualTo, 99));
			Assert.False(Ui.Field<RadButtonElement>(form, "RadViewInGoogleMap").Enabled);
			Assert.False(Ui.Field<RadButtonElement>(form, "RadMapResult").Enabled);
		}
	}

	[Fact]
	public void Settings_LoadTheLayoutRefuseTheStoredKeyAndSaveTheLayoutAtClose()
	{
		File.WriteAllText(Paths.UserSettings, "[1925091521]\n1925106239 = stored-key\n[1925106418]\n1925106190 = True\n1925106209 = 120\n1925106226 = 40\n");
		var form = OpenMain();
		Assert.Equal(("", 0, true, 120, 40), (AppState.GoogleMapsApiKey, AppState.ApiKeyVersion, AppState.SplitterHasMoved, AppState.SplitterDistance, AppState.SplitterPanel1MinSize));

		AppState.SplitterDistance = 200;
		form.Close();

		var doc = SharpConfig.Configuration.LoadFromFile(Paths.UserSettings);
		Assert.Equal(200, doc["1925106418"]["1925106209"].IntValue);
		Assert.Equal("stored-key", doc["1925091521"]["1925106239"].StringValue);
	}

	[Fact]
	public void Start_ClosesTheWindowWhenTheDatabaseFolderCannotBeMade()
	{
		AppState.strDatabasePath = dbPath;
		string error = null;
		Ui.Answer(Ui.MessageBox(t => error = t));
		var form = new MainRibbonForm();
		// Mono's Show reports the window that closed itself in Load as disposed.
		Record.Exception(() => form.Show());
		Assert.True(form.IsDisposed);
		Assert.NotNull(error);
	}

	[Fact]
	public void SourceDialog_RefusesAMissingChoiceAMissingFileAndAnEmptyCatalogue()
	{
		var seen = new System.Collections.Generic.List<string>();
		using (var form = new SourceSelectionForm())
		{
			form.Show();
			var ok = Ui.Field<RadButton>(form, "okBtn");
			Ui.Answer(Ui.MessageBox(seen.Add));
			ok.PerformClick();
			Ui.Field<RadDropDownList>(form, "mccField").SelectedIndex = 1;
			Ui.Field<RadDropDownList>(form, "mncField").SelectedIndex = 1;
			Ui.Answer(Ui.MessageBox(seen.Add));
			ok.PerformClick();
			// All operators: the type list holds two hidden strings and the catalogue is empty.
			Ui.Field<RadRadioButton>(form, "allDbsRadioBtn").IsChecked = true;
			var types = Ui.Field<RadDropDownList>(form, "dbTypeField");
			Assert.Equal(new[] { "1925099727", "1925099733" }, types.Items.Select(i => i.Text));
			types.SelectedIndex = 0;
			Ui.Answer(Ui.MessageBox(seen.Add));
			ok.PerformClick();
			Assert.Equal(DialogResult.None, form.DialogResult);
		}
		Assert.Equal(new[] { "1925099760", "1925099616", "1925099747" }, seen);
	}

	[Fact]
	public void QueryDialog_ChecksTheInputAndBuildsConditionsThatSqliteRuns()
	{
		using (var dialog = new FilterDialog())
		using (var connection = new SQLiteConnection(Database.GetConnectionString(dbPath)))
		{
			dialog.Show();
			connection.Open();
			var search = Ui.Field<RadButton>(dialog, "m_searchBtn");
			Func<long[]> run = () =>
			{
				search.PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				dialog.DialogResult = DialogResult.None;
				Database.RetrieveData(connection, "SELECT CellId FROM Cells WHERE " + dialog.WhereClause + " ORDER BY CellId", out DataTable t);
				return t.Rows.Cast<DataRow>().Select(r => (long)r[0]).ToArray();
			};
			var errors = new System.Collections.Generic.List<string>();

			// CI 70000 is out of range and LAC 0 is below the minimum: the dialog stays open.
			dialog.m_ci_CidItem.Text = "70000";
			Ui.Answer(Ui.MessageBox(errors.Add));
			search.PerformClick();
			dialog.m_ci_CidItem.Text = "5";
			dialog.m_ci_LacItem.Text = "0";
			Ui.Answer(Ui.MessageBox(errors.Add));
			search.PerformClick();
			Assert.Equal(2, errors.Count);
			Assert.Equal(DialogResult.None, dialog.DialogResult);

			// LAC is hex in this database version: 1A is 26.
			dialog.m_ci_LacItem.Text = "1A";
			Assert.Equal(new[] { 5L }, run());
			Assert.True(dialog.OnSameTower);

			Ui.Field<RadRadioButton>(dialog, "m_RangeRadioButton").IsChecked = true;
			Ui.Field<RadTextBox>(dialog, "m_lac_CodeItem").Text = "north";
			Assert.Equal(new[] { 5L, 6L }, run());
			Assert.False(dialog.OnSameTower);

			// Coordinates: each range runs from its Min box to its Max box.
			Ui.Field<RadRadioButton>(dialog, "m_CoordRadioButton").IsChecked = true;
			Ui.Field<RadMaskedEditBox>(dialog, "m_LongMaxItem").Text = "20.5";
			Ui.Field<RadMaskedEditBox>(dialog, "m_LongMinItem").Text = "19";
			Ui.Field<RadMaskedEditBox>(dialog, "m_LatMaxItem").Text = "47";
			Ui.Field<RadMaskedEditBox>(dialog, "m_LatMinItem").Text = "46";
			Assert.Equal(new[] { 700L }, run());
		}
	}
}
