using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The rules and error paths the jobs rest on.</summary>
public class RuleTests : IDisposable {
	readonly MainForm form = new MainForm();
	readonly string folder = Path.Combine(Path.GetTempPath(), "013r-" + Guid.NewGuid().ToString("N"));

	public RuleTests() {
		Directory.CreateDirectory(folder);
		form.Show();
		Application.DoEvents();
	}

	public void Dispose() {
		form.Dispose();
		Directory.Delete(folder, true);
	}

	string Write(string name, string text) {
		var path = Path.Combine(folder, name);
		File.WriteAllText(path, text);
		return path;
	}

	SheetData Sheet => Ui.Field<SheetData>(form, "currentSheet");
	int PageCount => Ui.Field<RadPageViewPageCollection>(form, "pages").Count;

	/// <summary>Clicks a button whose job ends in one message, and returns that message.</summary>
	string Warning(string button) {
		string seen = null;
		Ui.Answer(Ui.MessageBox(DialogResult.OK, text => seen = text));
		Ui.Field<RadButtonElement>(form, button).PerformClick();
		Application.DoEvents();
		return seen;
	}

	void Open(string path) {
		Ui.Answer(Ui.MessageBox(DialogResult.OK));
		Ui.Call(form, "OpenFiles", new object[] { new[] { path } });
	}

	[Fact]
	public void OpenReportsEachFileOutcomeAndAddsPagesOnlyForTablesWithRows() {
		DataTable outcomes = null;
		Ui.Answer(Ui.Dialog<DataPreviewForm>(f => { outcomes = Ui.Field<DataTable>(f, "table"); f.Close(); }));
		Ui.Call(form, "OpenFiles", new object[] { new[] {
			Write("empty.csv", ""), Write("narrow.csv", "Name,City\nAnn,Oslo\n"),
			Write("nohead.csv", JobTests.Numbers), Write("headonly.csv", "Name,City,Team,Role,Level\n,,,,\n")
		} });
		Assert.Equal(new[] { "-769629798", "2", "3", "4" },
			outcomes.Rows.Cast<DataRow>().Select(r => (string)r[2]));
		Assert.Equal(2, PageCount);
		Assert.Equal("-769629734", outcomes.ExtendedProperties["Name"]);
	}

	[Fact]
	public void HeaderNamesAreCleanedAndBlankOrRepeatedOnesRenamed() {
		Open(Write("a.csv", "\"Full\r\n name \",,City,Name,Name\nAnn,x,Oslo,A,B\n"));
		Assert.Equal(new[] { "Full name", "-7696301011", "City", "Name", "-769628565" }, Sheet.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
	}

	[Fact]
	public void AThirdRepeatedHeaderNameStopsAtTheHiddenFormat() {
		var path = Write("a.csv", "Name,Name,Name,City,Team\nAnn,A,B,Oslo,Red\n");
		Assert.Throws<DuplicateNameException>(() => Ui.Call(form, "OpenFiles", new object[] { new[] { path } }));
	}

	[Fact]
	public void OpeningTheSameFileAgainGivesANewTitleAndSheetName() {
		var path = Write("people.csv", JobTests.People);
		Open(path);
		Open(path);
		var pages = Ui.Field<RadPageViewPageCollection>(form, "pages");
		Assert.Equal(new[] { "people", "people-769628619" }, pages.Select(p => p.Text));
		Assert.Equal("people-769628619", Sheet.Table.ExtendedProperties["-769640020"]);
	}

	[Fact]
	public void CommandsNeedingAHeaderOrARowRefuse() {
		Open(Write("numbers.csv", JobTests.Numbers));
		Assert.Equal("-769628199", Warning("splitRowsButton"));
		Assert.Equal("-769628199", Warning("extractButton"));
		Sheet.Grid.CurrentRow = Sheet.Grid.Rows[0];
		Assert.Equal("-769627525Column5-769627597", Warning("headerRowButton"));
		Sheet.Grid.Columns[0].IsVisible = false;
		Assert.Equal("-769627643", Warning("editHeadersButton"));
		Assert.False(Sheet.HasHeader);
	}

	[Fact]
	public void SplitAtRowZeroEditHeadersOnAHeaderAndLoneMergeRefuse() {
		Open(Write("people.csv", JobTests.People));
		Sheet.Grid.CurrentRow = null;
		Assert.Equal("-769628231", Warning("splitRowsButton"));
		Assert.Equal("-769628735", Warning("headerRowButton"));
		Sheet.Grid.CurrentRow = Sheet.Grid.Rows[0];
		Assert.Equal("-769629070", Warning("splitRowsButton"));
		Assert.Equal("-769627613", Warning("editHeadersButton"));
		Open(Write("items.csv", "Id,Item,Shop,Town,Note\nA,Pen,Main,Oslo,new\nB,Ink,Side,Rome,old\n"));
		Assert.Equal("-769627454", Warning("mergeButton"));
		Sheet.Grid.FilterDescriptors.Add(new Telerik.WinControls.Data.FilterDescriptor("Town", Telerik.WinControls.Data.FilterOperator.IsEqualTo, "Oslo"));
		Assert.Equal("-769628861-769628872", Warning("splitByColumnButton"));
		Assert.Equal(2, PageCount);
	}

	[Theory]
	[InlineData("PK\u0003\u0004rest", true, "XLSX")]
	[InlineData("a;b\n1;2", true, "CSV")]
	[InlineData("", false, "Unknown")]
	[InlineData("a\0b", false, "Unknown")]
	public void ReaderTellsTheKindFromTheFirstBytes(string text, bool readable, string expected) {
		Assert.Equal(readable, SpreadsheetReader.TryDetectFormat(Write("f", text), out var type));
		Assert.Equal(expected, type.ToString());
		Assert.False(SpreadsheetReader.TryDetectFormat(Path.Combine(folder, "missing"), out type));
	}

	[Fact]
	public void ReaderSplitsQuotedFieldsOnTheLikeliestDelimiter() {
		Assert.True(SpreadsheetReader.TryReadText(Write("t.csv", "a;\"b;c\";\"say \"\"hi\"\"\"\r\n\"two\nlines\"\n1"), SpreadsheetFormat.CSV, false, false, false, out var table, out var flag, 0, true));
		Assert.Equal(new object[] { "a", "b;c", "say \"hi\"" }, table.Rows[0].ItemArray);
		Assert.Equal(new object[] { "two\nlines", "", "" }, table.Rows[1].ItemArray);
		Assert.Equal(new object[] { "1", "", "" }, table.Rows[2].ItemArray);
		Assert.True(SpreadsheetReader.TryReadText(Write("t.txt", "a\tb,c\td"), SpreadsheetFormat.CSV, false, false, false, out table, out flag, 0, true));
		Assert.Equal(new object[] { "a", "b,c", "d" }, table.Rows[0].ItemArray);
		Assert.False(SpreadsheetReader.TryReadWorkbook(Write("bad.xlsx", "PK\u0003\u0004"), SpreadsheetFormat.XLSX, false, out DataTable[] tables));
	}

	[Theory]
	[InlineData(new[] { "Name", "City", "", "Team" }, true)]
	[InlineData(new[] { "Staff list", "", "", "" }, false)]
	[InlineData(new[] { "Ann", "Oslo", "12.5", "Red" }, false)]
	public void HeaderRowsHaveNamesInHalfTheirCellsAndNoNumbers(string[] cells, bool header) {
		RowChecks.CompilePattern();
		var table = new DataTable();
		foreach (var _ in cells) table.Columns.Add();
		Assert.Equal(header, RowChecks.IsHeaderRow(table.Rows.Add(cells)));
		Assert.False(RowChecks.IsBlank(table.Rows[0]));
		Assert.True(RowChecks.IsBlank(table.Rows.Add(" ", "", "\t", "")));
	}

	[Fact]
	public void RenameAcceptsOnlyANewNonBlankTitle() {
		using (var rename = new RenameForm("a", new[] { "a", "b" })) {
			var box = Ui.Field<RadTextBox>(rename, "titleTextBox");
			var ok = Ui.Field<RadButton>(rename, "okButton");
			foreach (var (text, enabled) in new[] { ("b", false), ("  ", false), (" c ", true) }) {
				box.Text = text;
				Assert.Equal(enabled, ok.Enabled);
			}
			ok.PerformClick();
			Assert.Equal("c", rename.Tag);
		}
	}

	[Fact]
	public void WorkbookSheetsAreNamedAfterTheSheetNameThenTheTableWithinExcelRules() {
		var tables = new[] { "", "x", "x", "x", new string('y', 40) }.Select(name => { var t = new DataTable(name); t.Columns.Add("A"); t.Rows.Add("1"); return t; }).ToArray();
		tables[1].ExtendedProperties["-769640020"] = "Named";
		var path = Path.Combine(folder, "out");
		Assert.True(WorkbookWriter.Save(tables, ExportFormat.DB2012_Standard, path, false, false, null));
		using (var package = new OfficeOpenXml.ExcelPackage(new FileInfo(path + ".xlsx")))
			Assert.Equal(new[] { "Sheet1", "Named", "x", "Sheet4", new string('y', 31) }, package.Workbook.Worksheets.Select(s => s.Name));
	}

	[Fact]
	public void GroupingMergesCheckedValuesIntoOneTableUnderACleanName() {
		var table = new DataTable();
		table.Columns.Add("Town");
		foreach (var town in new[] { "Oslo", "Rome", "Oslo", "Bergen" }) table.Rows.Add(town);
		using (var dialog = new ItemGroupingDialog("page", table, "Town")) {
			Ui.Answer(Ui.Dialog<ItemGroupingDialog>(f => {
				var source = Ui.Field<RadListView>(f, "sourceListView");
				foreach (var item in source.Items.Where(i => i.Text != "Bergen")) item.CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
				Ui.Field<RadTextBox>(f, "prefixTextBox").Text = "a/b";
				Ui.Field<RadButton>(f, "mergeButton").PerformClick();
				Ui.Field<RadButton>(f, "okButton").PerformClick();
			}));
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			var result = Assert.Single((DataTable[])dialog.Tag);
			Assert.Equal("abOslo-769645451Rome", result.TableName);
			Assert.Equal(3, result.Rows.Count);
		}
	}
}
