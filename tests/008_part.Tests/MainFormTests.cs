using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Telerik.WinControls.UI;
using Xunit;

public class MainFormTests : IDisposable {
	readonly MainForm form = new MainForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "008-" + Guid.NewGuid().ToString("N"));

	public MainFormTests() {
		Directory.CreateDirectory(folder);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		if (!form.IsDisposed) Button("saveButton").Enabled = false;
		form.Dispose();
		Directory.Delete(folder, true);
	}

	RadGridView Grid => Ui.Field<RadGridView>(form, "grid");
	RadButtonElement Button(string name) => Ui.Field<RadButtonElement>(form, name);

	/// <summary>
	/// Binds a record table the way Open does once its query has run: id, address, reason, date
	/// under the names the form reads (the stand-in's digits).
	/// </summary>
	DataTable Bind(params string[][] rows) {
		var table = new DataTable();
		table.Columns.Add("1477323432", typeof(long)).AutoIncrement = true;
		foreach (var name in new[] { "1477316146", "1477323443", "1477323341" }) table.Columns.Add(name, typeof(string));
		foreach (var row in rows) table.Rows.Add(null, row[0], row[1], row[2]);
		table.AcceptChanges();
		Ui.SetField(form, "table", table);
		Grid.DataSource = table;
		Grid.Columns["1477323432"].IsVisible = false;
		Invoke("ErgonomiaUstaw", true);
		Invoke("PrzyciskiUstaw");
		return table;
	}

	void Invoke(string method, params object[] args) => form.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, args);

	[Fact]
	public void StartsAndPassesItsStartUpCheck() {
		Assert.False(form.IsDisposed);
		Assert.True(form.Visible);
		Assert.Same(Grid, GridRegistry.ActiveGrid);
		Assert.True(Button("openButton").Enabled);
		Assert.False(Button("saveButton").Enabled);
	}

	[Fact]
	public void OpenStopsAtTheHiddenQuery() {
		var path = Path.Combine(folder, "records.db");
		using (var connection = new SQLiteConnection("Data Source=" + path)) {
			connection.Open();
			using (var command = new SQLiteCommand("CREATE TABLE records (id INTEGER PRIMARY KEY, address TEXT, reason TEXT, date TEXT)", connection)) command.ExecuteNonQuery();
		}
		AppSettings.DatabasePath = path;
		string warning = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => warning = text));
		Button("openButton").PerformClick();
		Assert.Contains("1477337050", warning);
		Assert.Null(Grid.DataSource);
		Assert.False(Button("closeButton").Enabled);
	}

	[Fact]
	public void OpenWarnsWhenTheDatabaseIsMissing() {
		AppSettings.DatabasePath = Path.Combine(folder, "none.db");
		string warning = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => warning = text));
		Button("openButton").PerformClick();
		Assert.Equal("1477319583" + AppSettings.DatabasePath + "1477337026", warning);
	}

	[Fact]
	public void AddsEditsAndDeletesRecords() {
		var table = Bind();
		Ui.Answer(Ui.Dialog<RecordEditorForm>(editor => {
			Ui.Field<RadTextBox>(editor, "addressBox").Text = "010.0.0.7";
			Ui.Field<RadTextBox>(editor, "reasonBox").Text = "spam";
			Ui.Field<RadTextBox>(editor, "dateBox").Text = "2024-01-02";
			Ui.Field<RadButton>(editor, "okButton").PerformClick();
		}));
		Button("addButton").PerformClick();
		Assert.Equal(new object[] { "10.0.0.7", "spam", "2024-01-02" }, table.Rows[0].ItemArray.Skip(1));
		Assert.True(Button("saveButton").Enabled);

		Grid.GridNavigator.SelectRow(Grid.Rows[0]);
		Ui.Answer(Ui.Dialog<RecordEditorForm>(editor => {
			Assert.Equal("spam", Ui.Field<RadTextBox>(editor, "reasonBox").Text);
			Ui.Field<RadTextBox>(editor, "reasonBox").Text = "abuse";
			Ui.Field<RadButton>(editor, "okButton").PerformClick();
		}));
		Button("editButton").PerformClick();
		Assert.Equal("abuse", table.Rows[0][2]);

		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		Button("deleteButton").PerformClick();
		Assert.Empty(table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted));
	}

	[Fact]
	public void EditorRefusesAnAddressThatIsNotIpv4() {
		using (var editor = new RecordEditorForm(null)) {
			editor.Show();
			Ui.Field<RadTextBox>(editor, "addressBox").Text = "not an address";
			Ui.Answer(Ui.MessageBox(DialogResult.OK));
			Ui.Field<RadButton>(editor, "okButton").PerformClick();
			Assert.Null(editor.Tag);
			Assert.NotEqual(DialogResult.OK, editor.DialogResult);
		}
	}

	[Fact]
	public void EditAndDeleteNeedASelection() {
		Bind(new[] { "10.0.0.1", "a", "b" });
		var warnings = 0;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, t => warnings++), Ui.MessageBox(DialogResult.OK, t => warnings++));
		Grid.CurrentRow = null;
		Button("editButton").PerformClick();
		Button("deleteButton").PerformClick();
		Assert.Equal(2, warnings);
	}

	[Fact]
	public void CountLabelShowsTheHiddenFormat() {
		Bind(new[] { "10.0.0.1", "a", "b" });
		Assert.Equal("1477324596", Ui.Field<RadLabelElement>(form, "countLabel").Text);
	}

	[Fact]
	public void BulkChangeSetsAColumnInTheSelectedRows() {
		var table = Bind(new[] { "10.0.0.1", "a", "b" }, new[] { "10.0.0.2", "c", "d" });
		Grid.GridNavigator.SelectRow(Grid.Rows[1]);
		Ui.Answer(Ui.Dialog<SettingsForm>(dialog => {
			var list = Ui.Field<RadDropDownList>(dialog, "columnList");
			list.SelectedIndex = list.Items.IndexOf(list.Items.First(i => i.Text == "1477323443"));
			Ui.Field<RadTextBox>(dialog, "valueBox").Text = "x";
			Ui.Field<RadButton>(dialog, "okButton").PerformClick();
		}));
		Button("settingsButton").PerformClick();
		Assert.Equal(new object[] { "a", "x" }, table.Rows.Cast<DataRow>().Select(r => r[2]));
		Assert.True(Button("saveButton").Enabled);
	}

	[Fact]
	public void ExportWritesTheVisibleRowsToXlsx() {
		Bind(new[] { "10.0.0.1", "a", "b" }, new[] { "10.0.0.2", "c", "d" });
		var path = Path.Combine(folder, "out.xlsx");
		Ui.Answer(Ui.FileDialog(path), Ui.MessageBox(DialogResult.OK));
		Button("duplicatesButton").PerformClick();
		using (var package = new ExcelPackage(new FileInfo(path))) {
			var sheet = package.Workbook.Worksheets["1477336566"];
			Assert.Equal("1477316146", sheet.Cells[1, 1].Text);
			Assert.Equal("10.0.0.2", sheet.Cells[3, 1].Text);
			Assert.Equal("d", sheet.Cells[3, 3].Text);
			Assert.Equal(3, sheet.Dimension.End.Row);
		}
	}

	[Fact]
	public void ImportStopsAtTheHiddenHeaderNames() {
		var table = Bind();
		var csv = Path.Combine(folder, "in.csv");
		File.WriteAllText(csv, "Address,Reason,Date\n10.0.0.1,a,b\n");
		string warning = null;
		Ui.Answer(Ui.FileDialog(csv), Ui.MessageBox(DialogResult.OK, t => warning = t));
		Button("importButton").PerformClick();
		Assert.Equal("1477336734", warning);
		Assert.Empty(table.Rows);
	}

	[Fact]
	public void TemplateStopsAtTheHiddenFileFilter() {
		Assert.Throws<ArgumentException>(() => Button("templateButton").PerformClick());
	}

	[Fact]
	public void AboutOpensTheAboutBox() {
		var shown = false;
		Ui.Answer(Ui.Dialog<AboutForm>(about => { shown = true; about.DialogResult = DialogResult.OK; }));
		Button("aboutButton").PerformClick();
		Assert.True(shown);
	}

	[Fact]
	public void ClosingWithUnsavedChangesAsksFirst() {
		Bind(new[] { "10.0.0.1", "a", "b" });
		Button("saveButton").Enabled = true;
		Ui.Answer(Ui.MessageBox(DialogResult.Cancel));
		form.Close();
		Assert.False(form.IsDisposed);
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		form.Close();
		Assert.True(form.IsDisposed);
	}
}
