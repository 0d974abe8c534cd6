using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules and error paths the jobs rest on.
/// </summary>
public class RuleTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "017-" + Guid.NewGuid().ToString("N"));

	public RuleTests() {
		Directory.CreateDirectory(folder);
	}

	public void Dispose() {
		File.Delete(AppPaths.DatabaseFilePath);
		Directory.Delete(folder, true);
	}

	[Fact]
	public void MissingDatabaseShowsAnErrorAndLeavesTheButtonsOff() {
		string message = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, s => message = s));
		using (var form = new ItemsGridForm()) {
			form.Show();
			Application.DoEvents();
			Assert.Equal("Database file <" + AppPaths.DatabaseFilePath + "> not found", message);
			Assert.False(Ui.Field<RadButton>(form, "btnAdd").Enabled);
			Assert.False(Ui.Field<RadButton>(form, "btnDelete").Enabled);
		}
	}

	[Fact]
	public void DeleteAnsweredNoKeepsTheRecord() {
		using (var form = JobTests.OpenMakes("VW", "Audi")) {
			Ui.Field<RadButton>(form, "btnLast").PerformClick();
			Ui.Answer(Ui.MessageBox(DialogResult.No));
			Ui.Field<RadButton>(form, "btnDelete").PerformClick();
			Assert.Equal(2, Ui.Field<DataTable>(form, "table").Rows.Count);
			Assert.Equal(new[] { "1:VW", "2:Audi" }, JobTests.Makes(AppPaths.DatabaseFilePath));
		}
	}

	/// <summary>Without the ini file the data directory is the program's folder, which holds no data set.</summary>
	[Fact]
	public void PickingFromAFolderWithoutDataSetsShowsAMessage() {
		string message = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, s => message = s));
		Assert.False(DataSetImporter.TryPickFile(out var path));
		Assert.Equal("-2043351270" + Application.StartupPath + "-2043355464", message);
		Assert.Equal("", path);
	}

	[Fact]
	public void DataSetsNeedTheSevenColumnsInOrder() {
		string[] names = { "-2043355603", "-2043348297", "-2043348610", "-2043355435", "-2043351192", "-2043355594", "-2043355424" };
		var table = new DataTable();
		foreach (var name in names) table.Columns.Add(name);
		Assert.True(DataSetImporter.HasExpectedColumns(table));
		table.Columns[0].SetOrdinal(1);
		Assert.False(DataSetImporter.HasExpectedColumns(table));
		table.Columns[0].SetOrdinal(1);
		table.Columns.Add("extra");
		Assert.False(DataSetImporter.HasExpectedColumns(table));
	}
}
