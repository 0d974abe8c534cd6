using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The jobs, run on the main window as the program joins it. Open stops at its hidden file filter,
/// so the pages are opened by the code that follows the file dialog (OpenFiles) on files made here.
/// </summary>
public class JobTests : IDisposable {
	internal const string People = "Staff list\nName,City,Team,Role,Level\nAnn,Oslo,Red,Dev,Senior\nBob,Rome,Blue,Ops,Junior\nCid,Oslo,Red,QA,Junior\nDan,Rome,Red,Dev,Senior\n,,,,\n";
	internal const string Numbers = "Code,Name,City,Team,2024\n7,Ann,Oslo,Red,1\n8,Bob,Rome,Blue,2\n";

	readonly MainForm form = new MainForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "013-" + Guid.NewGuid().ToString("N"));

	public JobTests() {
		Directory.CreateDirectory(folder);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		form.Dispose();
		Directory.Delete(folder, true);
	}

	internal string Write(string name, string text) {
		var path = Path.Combine(folder, name);
		File.WriteAllText(path, text);
		return path;
	}

	RadPageViewPageCollection Pages => Ui.Field<RadPageViewPageCollection>(form, "pages");
	RadPageViewPage Page => Ui.Field<RadPageViewPage>(form, "currentPage");
	SheetData Sheet => Ui.Field<SheetData>(form, "currentSheet");
	void Click(string button) => Ui.Field<RadButtonElement>(form, button).PerformClick();
	static string[] Names(DataTable table) => table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
	static string[] Column(DataTable table, int index) => table.Rows.Cast<DataRow>().Select(r => (string)r[index]).ToArray();

	/// <summary>Opens one file as Open does after its dialog; the one outcome is a message.</summary>
	void Open(string path, Action<string> seen = null) {
		Ui.Answer(Ui.MessageBox(DialogResult.OK, seen));
		Ui.Call(form, "OpenFiles", new object[] { new[] { path } });
	}

	static Func<Form, bool> Select(params int[] indexes) => Ui.Dialog<ItemSelectionForm>(f => {
		var list = Ui.Field<RadListView>(f, "itemsListView");
		foreach (var item in list.Items) item.CheckState = indexes.Contains((int)item.Tag) ? ToggleState.On : ToggleState.Off;
		Ui.Field<RadButton>(f, "okButton").PerformClick();
	});

	static Func<Form, bool> Ok => Ui.MessageBox(DialogResult.OK);

	[Fact]
	public void OpenStopsAtTheHiddenFileFilter() {
		Assert.Throws<ArgumentException>(() => Click("openButton"));
		Assert.Empty(Pages);
	}

	[Fact]
	public void OpenReadsTextAndWorkbookFilesIntoPages() {
		var book = Path.Combine(folder, "book.xlsx");
		using (var package = new ExcelPackage(new FileInfo(book))) {
			var sheet = package.Workbook.Worksheets.Add("North");
			var cells = new[] { new object[] { "Id", "Item", "Shop", "Town", "Note" }, new object[] { "A", "Pen", "Main", "Oslo", "new" }, new object[] { "B", "Ink", "Side", "Rome", 3.5 } };
			for (var r = 0; r < cells.Length; r++) for (var c = 0; c < 5; c++) sheet.Cells[r + 1, c + 1].Value = cells[r][c];
			package.Workbook.Worksheets.Add("Empty");
			package.Save();
		}
		DataTable outcomes = null;
		Ui.Answer(Ui.Dialog<DataPreviewForm>(f => { outcomes = Ui.Field<DataTable>(f, "table"); f.Close(); }));
		Ui.Call(form, "OpenFiles", new object[] { new[] { Write("people.csv", People), book } });
		Assert.Equal(new[] { "0", "0", "1" }, Column(outcomes, 2));
		Assert.Equal(new[] { "people", "book-769640613North" }, Pages.Select(p => p.Text));
		var people = ((SheetData)Pages[0].Tag).Table;
		Assert.Equal(new[] { "Name", "City", "Team", "Role", "Level" }, Names(people));
		Assert.Equal(new[] { "Ann", "Bob", "Cid", "Dan" }, Column(people, 0));
		Assert.Equal(new[] { "Pen", "Ink" }, Column(Sheet.Table, 1));
		Assert.Equal(3.5.ToString(), Sheet.Table.Rows[1][4]);
		Assert.True(Sheet.HasHeader);
	}

	[Fact]
	public void ClosePagesRemovesTheChosenPages() {
		Open(Write("people.csv", People));
		Open(Write("other.csv", People));
		Ui.Answer(Select(0), Ok, Ok);
		Click("closeButton");
		Assert.Equal(new[] { "other" }, Pages.Select(p => p.Text));
	}

	[Fact]
	public void RenameSetsTheTitleAndTheSheetName() {
		Open(Write("people.csv", People));
		Ui.Answer(Ui.Dialog<RenameForm>(f => {
			var title = Ui.Field<RadTextBox>(f, "titleTextBox");
			title.Text = "";
			Ui.Type(title, "Staff");
			Ui.Key(title, Keys.Return);
		}), Ok);
		Click("renameButton");
		Assert.Equal("Staff", Page.Text);
		Assert.Equal("Staff", Sheet.Table.ExtendedProperties["-769640020"]);
	}

	[Fact]
	public void SaveWritesPagesToOneWorkbookOrOnePerPage() {
		Open(Write("people.csv", People));
		Open(Write("numbers.csv", Numbers));
		var single = Path.Combine(folder, "all.xlsx");
		Ui.Answer(Select(0, 1), Ui.MessageBox(DialogResult.Yes), Ui.FileDialog(single), Ok);
		Click("saveButton");
		using (var package = new ExcelPackage(new FileInfo(single))) {
			Assert.Equal(new[] { "people", "numbers" }, package.Workbook.Worksheets.Select(s => s.Name));
			var sheet = package.Workbook.Worksheets["people"];
			Assert.Equal("Name", sheet.Cells[1, 1].Value);
			Assert.Equal("Dan", sheet.Cells[5, 1].Value);
		}
		Ui.SetField(form, "lastDirectory", folder);
		Ui.Answer(Select(0, 1), Ui.MessageBox(DialogResult.No), Ui.FolderDialog(), Ok);
		Click("saveButton");
		Assert.True(File.Exists(Path.Combine(folder, "people.xlsx")));
		Assert.True(File.Exists(Path.Combine(folder, "numbers.xlsx")));
	}

	[Fact]
	public void DeleteRowsRemovesTheSelectedRow() {
		Open(Write("people.csv", People));
		Sheet.Grid.CurrentRow = Sheet.Grid.Rows[1];
		Ui.Answer(Ok, Ok);
		Click("deleteRowsButton");
		Assert.Equal(new[] { "Ann", "Cid", "Dan" }, Column(Sheet.Table, 0));
	}

	[Fact]
	public void SplitAtARowMovesItAndTheRestToANewPage() {
		Open(Write("people.csv", People));
		var first = Sheet;
		first.Grid.CurrentRow = first.Grid.Rows[2];
		Ui.Answer(Ok, Ok);
		Click("splitRowsButton");
		Assert.Equal(new[] { "Ann", "Bob" }, Column(first.Table, 0));
		Assert.Equal(new[] { "Cid", "Dan" }, Column(Sheet.Table, 0));
		Assert.Equal(2, Pages.Count);
	}

	[Fact]
	public void AddColumnWorksOnceThenStopsAtTheHiddenName() {
		Open(Write("people.csv", People));
		Ui.Answer(Ok);
		Click("addColumnButton");
		Assert.Equal("-769628976", Names(Sheet.Table)[5]);
		Assert.Throws<DuplicateNameException>(() => Click("addColumnButton"));
	}

	[Fact]
	public void DeleteColumnsRemovesTheChosenColumns() {
		Open(Write("people.csv", People));
		Ui.Answer(Select(1, 3), Ok, Ok);
		Click("deleteColumnsButton");
		Assert.Equal(new[] { "Name", "Team", "Level" }, Names(Sheet.Table));
		Assert.Equal(3, Sheet.Grid.Columns.Count);
	}

	[Fact]
	public void ColumnChooserShowsTheHiddenColumns() {
		Open(Write("people.csv", People));
		Sheet.Grid.Columns["Level"].IsVisible = false;
		Click("columnChooserButton");
		Assert.True(Sheet.Grid.ColumnChooser.Visible);
		Assert.Equal("Level", Sheet.Grid.ColumnChooser.Columns.Single().Name);
		Sheet.Grid.ColumnChooser.Close();
	}

	[Fact]
	public void SplitByColumnValuesMakesOnePagePerChosenValue() {
		Open(Write("people.csv", People));
		Ui.Answer(Ui.Dialog<ListPickerDialog>(f => {
			Ui.Field<RadListControl>(f, "lstItems").SelectedIndex = 1;
			Ui.Field<RadButton>(f, "cmdOK").PerformClick();
		}), Ui.Dialog<ItemGroupingDialog>(f => {
			Ui.Field<RadListView>(f, "sourceListView").CheckAllItems();
			Ui.Field<RadButton>(f, "addButton").PerformClick();
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}), Ok);
		Click("splitByColumnButton");
		Assert.Equal(new[] { "people", "people_Oslo", "people_Rome" }, Pages.Select(p => p.Text).OrderBy(t => t));
		Assert.Equal(new[] { "Ann", "Cid" }, Column(((SheetData)Pages.First(p => p.Text == "people_Oslo").Tag).Table, 0));
	}

	[Fact]
	public void SplitByColumnValuesGroupsAnEmptyCellUnderAnEmptyKey() {
		Open(Write("people.csv", People));
		Sheet.Table.Rows[1]["City"] = DBNull.Value;
		string[] keys = null;
		Ui.Answer(Ui.Dialog<ListPickerDialog>(f => {
			Ui.Field<RadListControl>(f, "lstItems").SelectedIndex = 1;
			Ui.Field<RadButton>(f, "cmdOK").PerformClick();
		}), Ui.Dialog<ItemGroupingDialog>(f => {
			keys = Ui.Field<RadListView>(f, "sourceListView").Items.Select(i => i.Text).ToArray();
			f.DialogResult = DialogResult.Cancel;
		}));
		Click("splitByColumnButton");
		Assert.Equal(new[] { "Oslo", "", "Rome" }, keys);
		Assert.Single(Pages);
	}

	[Fact]
	public void UseRowAsHeaderRenamesTheColumnsAndDropsTheRowsAbove() {
		Open(Write("wrong.csv", "Dept,Sales,North,East,West\nName,City,Team,Role,Level\nAnn,Oslo,Red,Dev,Senior\n"));
		Sheet.Grid.CurrentRow = Sheet.Grid.Rows[0];
		Ui.Answer(Ok);
		Click("headerRowButton");
		Assert.Equal(new[] { "Name", "City", "Team", "Role", "Level" }, Names(Sheet.Table));
		Assert.Equal(new[] { "Ann" }, Column(Sheet.Table, 0));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EditHeadersRenamesTheColumnsOfAPageWithoutHeader(bool filterHidesEveryRow) {
		Open(Write("numbers.csv", Numbers));
		Assert.False(Sheet.HasHeader);
		// With every row filtered out the editor previews the columns only.
		if (filterHidesEveryRow) Sheet.Grid.FilterDescriptors.Add(new FilterDescriptor(Sheet.Grid.Columns[1].Name, FilterOperator.IsEqualTo, "Zed"));
		Ui.Answer(Ui.Dialog<HeaderEditorForm>(f => {
			var boxes = Ui.Field<List<RadTextBox>>(f, "headerTextBoxes");
			for (var i = 0; i < boxes.Count; i++) boxes[i].Text = "H" + i;
			Ui.Field<RadButton>(f, "okButton").PerformClick();
		}));
		Click("editHeadersButton");
		Assert.Equal(new[] { "H0", "H1", "H2", "H3", "H4" }, Names(Sheet.Table));
		Assert.True(Sheet.HasHeader);
		Assert.Equal(3, Sheet.Table.Rows.Count);
	}

	[Fact]
	public void ExtractCopiesTheVisibleRowsToANewPage() {
		Open(Write("people.csv", People));
		Sheet.Grid.FilterDescriptors.Add(new FilterDescriptor("City", FilterOperator.IsEqualTo, "Rome"));
		Click("extractButton");
		Assert.Equal(2, Pages.Count);
		Assert.Equal(new[] { "Bob", "Dan" }, Column(Sheet.Table, 0));
	}

	[Fact]
	public void MergeAppendsTheVisibleRowsOfCompatiblePages() {
		Open(Write("people.csv", People));
		Open(Write("numbers.csv", Numbers));
		Open(Write("more.csv", People.Replace("Ann", "Eve")));
		Ui.Answer(Ok, Select(0), Ok);
		Click("mergeButton");
		Assert.Equal(4, Pages.Count);
		Assert.Equal(new[] { "Eve", "Bob", "Cid", "Dan", "Ann", "Bob", "Cid", "Dan" }, Column(Sheet.Table, 0));
	}
}
