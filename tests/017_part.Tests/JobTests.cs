using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run as the example joins them. The database and the data-directory ini file lie
/// beside the program (here the test runner) under the stand-in names, and are removed afterwards.
/// </summary>
public class JobTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "017-" + Guid.NewGuid().ToString("N"));

	public JobTests() {
		Directory.CreateDirectory(folder);
	}

	public void Dispose() {
		File.Delete(AppPaths.DatabaseFilePath);
		File.Delete(ConfigPathResolver.ConfigFile);
		Directory.Delete(folder, true);
	}

	internal static void Exec(string path, string sql, string value = null) {
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			using (var command = new SQLiteCommand(sql, connection)) {
				if (value != null) command.Parameters.AddWithValue("@m", value);
				command.ExecuteNonQuery();
			}
		}
	}

	internal static string[] Makes(string path) {
		var table = new DataTable();
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			using (var command = new SQLiteCommand("SELECT id, make_cd FROM vmmmake ORDER BY id", connection))
				table.Load(command.ExecuteReader());
		}
		return table.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).ToArray();
	}

	internal static ItemsGridForm OpenMakes(params string[] makes) {
		File.Delete(AppPaths.DatabaseFilePath);
		Exec(AppPaths.DatabaseFilePath, "CREATE TABLE vmmmake (id INTEGER PRIMARY KEY, make_cd TEXT, make_desc TEXT, text TEXT, value TEXT, fs TEXT)");
		foreach (var make in makes) Exec(AppPaths.DatabaseFilePath, "INSERT INTO vmmmake (make_cd) VALUES (@m)", make);
		var form = new ItemsGridForm();
		form.Show();
		Application.DoEvents();
		return form;
	}

	/// <summary>Points the data-directory ini file at the test folder and puts one data-set file there.</summary>
	string PrepareDataSet() {
		File.WriteAllText(ConfigPathResolver.ConfigFile, "[-2043349757]\n-2043367858 = " + folder + "\n");
		File.WriteAllText(Path.Combine(folder, "-2043355475"), "");
		var path = Path.Combine(folder, "-2043355475-2043348889");
		Exec(path, "CREATE TABLE t (\"-2043355603\", \"-2043348297\", \"-2043348610\", \"-2043355435\", \"-2043351192\", \"-2043355594\", \"-2043355424\"); INSERT INTO t VALUES ('a', 'b', 'c', 'd', 'e', 'f', 'g')");
		return path;
	}

	[Fact]
	public void EditVehicleMakesWritesAddEditAndDeleteToTheDatabase() {
		using (var form = OpenMakes("VW")) {
			var grid = Ui.Field<RadGridView>(form, "gridVmmmake");
			Assert.False(grid.Columns["id"].IsVisible);
			Assert.True(Ui.Field<RadButton>(form, "btnAdd").Enabled);

			Ui.Field<RadButton>(form, "btnAdd").PerformClick();
			var table = Ui.Field<DataTable>(form, "table");
			Assert.Equal(2L, table.Rows[1]["id"]);
			table.Rows[1]["make_cd"] = "BMW";
			Assert.Equal(new[] { "1:VW", "2:BMW" }, Makes(AppPaths.DatabaseFilePath));

			grid.GridNavigator.SelectFirstRow();
			Ui.Field<RadButton>(form, "btnNext").PerformClick();
			Ui.Answer(Ui.MessageBox(DialogResult.Yes));
			Ui.Field<RadButton>(form, "btnDelete").PerformClick();
			Assert.Equal(new[] { "1:VW" }, Makes(AppPaths.DatabaseFilePath));
		}
	}

	[Fact]
	public void LicenceDocumentAcceptedOnceIsNotShownAgain() {
		var ini = Path.Combine(folder, "licence.ini");
		File.WriteAllText(ini, "[-2043362648]\n-2043362637 = 0.0\n[Other]\nKeep = yes\n");
		PdfDocumentDialog dialog = null;
		Ui.Answer(Ui.Dialog<PdfDocumentDialog>(f => {
			dialog = f;
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}));
		Assert.True(PdfDocumentDialog.ShowIfNotAccepted(ini));
		// Read once the dialog is closed: the answer may come while its Load handler still runs.
		Assert.True(Ui.Field<RadPdfViewer>(dialog, "radPdfViewer1").FitToWidth && !dialog.ControlBox);
		var saved = SharpConfig.Configuration.LoadFromFile(ini);
		Assert.Equal(DocumentVersion.GetCurrent(), saved["-2043362648"]["-2043362637"].StringValue);
		Assert.Equal("yes", saved["Other"]["Keep"].StringValue);

		var shown = false;
		Ui.Answer(Ui.Dialog<PdfDocumentDialog>(f => { shown = true; f.Close(); }));
		Assert.True(PdfDocumentDialog.ShowIfNotAccepted(ini));
		Application.DoEvents();
		Assert.False(shown);
	}

	[Fact]
	public void DeclinedLicenceDocumentWritesNothing() {
		var ini = Path.Combine(folder, "licence.ini");
		Ui.Answer(Ui.Dialog<PdfDocumentDialog>(f => Ui.Field<RadButton>(f, "cancelButton").PerformClick()));
		Assert.False(PdfDocumentDialog.ShowIfNotAccepted(ini));
		Assert.False(File.Exists(ini));
	}

	[Fact]
	public void PickOneDataSetFileGivesThePickedPath() {
		PrepareDataSet();
		Ui.Answer(Ui.Dialog<ListPickerDialog>(f => Ui.Field<RadButton>(f, "cmdOK").PerformClick()));
		Assert.True(DataSetImporter.TryPickFile(out var path));
		Assert.Equal(Path.Combine(folder, "-2043355475-2043348889"), path);
	}

	/// <summary>The hidden query (DataSetImporter.cs:131) fails, so no data set loads.</summary>
	[Fact]
	public void LoadSeveralDataSetsStopsAtTheHiddenQuery() {
		PrepareDataSet();
		var okAtFirst = true;
		string message = null;
		Ui.Answer(Ui.Dialog<CheckedListDialog>(f => {
			var ok = Ui.Field<RadButton>(f, "okButton");
			okAtFirst = ok.Enabled;
			Ui.Field<RadCheckedListBox>(f, "listBox").Items[0].CheckState = ToggleState.On;
			ok.PerformClick();
		}), Ui.MessageBox(DialogResult.OK, s => message = s));
		Assert.False(DataSetImporter.TryLoadRecords("-2043348610", out List<ImportRecord> records, out var total));
		Assert.False(okAtFirst);
		Assert.Empty(records);
		Assert.Equal("-2043355894", message);
	}
}
