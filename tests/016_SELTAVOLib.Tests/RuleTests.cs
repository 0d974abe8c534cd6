using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on, past their hidden-name stops: tables and files here use the
/// stand-in's names for the hidden columns and prefixes.
/// </summary>
public class RuleTests {
	const string DateColumn = "-291174695", TimeColumn = "-291174676";

	static int[] Filtered(DateTime? startDate, DateTime? endDate, DateTime? startTime, DateTime? endTime, bool combine, bool negateDate) {
		var table = new DataTable();
		table.Columns.Add("Id", typeof(int));
		table.Columns.Add(DateColumn, typeof(DateTime));
		table.Columns.Add(TimeColumn, typeof(DateTime));
		foreach (var at in new[] { new DateTime(2024, 1, 1, 8, 0, 0), new DateTime(2024, 1, 2, 23, 30, 0), new DateTime(2024, 1, 3, 12, 0, 0) })
			table.Rows.Add(table.Rows.Count, at, at);
		DateFilterBuilder.CreateDateFilters(startDate, endDate, startTime, endTime, combine, negateDate, false, out FilterBase date, out FilterBase time);
		table.DefaultView.RowFilter = DateFilterBuilder.BuildFilterExpression(new List<FilterBase> { date, time });
		return table.DefaultView.Cast<DataRowView>().Select(row => (int)row["Id"]).ToArray();
	}

	[Fact]
	public void DateFiltersIncludeTheWholeEndDayAndCombineOrNegate() {
		DateTime day1 = new DateTime(2024, 1, 1), day2 = new DateTime(2024, 1, 2), morning = new DateTime(2000, 1, 1, 9, 0, 0);
		Assert.Equal(new[] { 0, 1 }, Filtered(day1, day2, null, null, false, false));
		Assert.Equal(new[] { 2 }, Filtered(day1, day2, null, null, false, true));
		Assert.Equal(new[] { 1, 2 }, Filtered(day1, null, morning, null, true, false));
		Assert.Equal(new[] { 0, 1, 2 }, Filtered(null, null, null, null, false, false));
		Assert.Equal("[Col] >= '1'", new SimpleFilter("Col", "1", "-291175823").GetDescriptor().Expression);
		Assert.Equal("[Col] < '1'", new SimpleFilter("Col", "1", "-291175823", true).GetDescriptor().Expression);
		Assert.Equal("[Col] > '5'", new SimpleFilter("Col", "-291175823", "5", true).GetDescriptor().Expression);
	}

	[Fact]
	public void DayIndexGroupsFlaggedRowsByDay() {
		var table = new DataTable();
		table.Columns.Add("-291164365", typeof(double));
		table.Columns.Add(DateColumn, typeof(DateTime));
		table.Rows.Add(1d, new DateTime(2024, 1, 1, 8, 0, 0));
		table.Rows.Add(2d, new DateTime(2024, 1, 1, 20, 0, 0));
		table.Rows.Add(0d, new DateTime(2024, 1, 2, 8, 0, 0));
		table.Rows.Add(DBNull.Value, new DateTime(2024, 1, 3, 8, 0, 0));
		var index = new DateIndex(new BoolFlagRule { Table = table, Start = new DateTime(2024, 1, 1, 9, 0, 0), End = new DateTime(2024, 1, 3, 9, 0, 0) });
		Assert.Equal(new[] { new DateTime(2024, 1, 1) }, index.DatesByDay.Select(day => day.Key));
		Assert.Equal(2, index.DatesByDay[new DateTime(2024, 1, 1)].Count());
		Assert.Equal(new DateTime(2024, 1, 3), index.EndDate);
	}

	[Fact]
	public void TextExportKeepsTheFirstHeaderAndDropsRepeatsAndMarkedLines() {
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "-291160428 head\n1\n-291160412 page\n-291160428 head\n2\n");
		using (var reader = new HeaderSkippingReader(path))
			Assert.Equal(new[] { "-291160428 head", "1", "2" }, JobTests.Lines(reader));
		Assert.False(HeaderSkippingReader.ContainsMarker(path));
		File.WriteAllText(path, "a\nb -291160389 c\n");
		Assert.True(HeaderSkippingReader.ContainsMarker(path));
		File.Delete(path);
	}

	[Fact]
	public void TableRulesRunTheFirstMatchingRuleSet() {
		JobTests.WithRules("[-291175551]\n-291175534 = {Name,City,Team,Note}\n" +
			"-291175516 = {-291175498,Name|City,Place,-}\n-291175516 = {-291175472,Team,Group}\n" +
			"-291175516 = {-291175638,Group}\n-291175516 = {-291175650,Note,Group}\n", () => {
			DataTable table = JobTests.Table(new[] { "Name", "City", "Team", "Note" }, new[] { "Ann", "Oslo", "Red", "" }, new[] { "Ann", "Oslo", "Blue", "" }, new[] { "Bob", "", "Red", "y" });
			Assert.True(TableRuleApplier.ApplyRules(table));
			Assert.Equal(new[] { "Group", "Note", "Place" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
			Assert.Equal(new[] { "Red|Red|Ann-Oslo", "Red|y|Bob" }, table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
			Assert.False(TableRuleApplier.ApplyRules(JobTests.Table(new[] { "Name", "City" })));
		});
	}

	[Fact]
	public void RecordLayoutMustMatchInOrder() {
		string[] names = { Consts.HeaderID, Consts.HeaderDateTime, Consts.HeaderPhone1, Consts.HeaderAction, Consts.HeaderDuration, Consts.HeaderPhone2, Consts.HeaderTechnology };
		Assert.True(SourceFileLoader.HasExpectedColumns(JobTests.Table(names)));
		Assert.False(SourceFileLoader.HasExpectedColumns(JobTests.Table(Enumerable.Reverse(names).ToArray())));
		Assert.False(SourceFileLoader.HasExpectedColumns(JobTests.Table(names.Concat(new[] { "More" }).ToArray())));
	}

	[Fact]
	public void CodeTokensResolveByKind() {
		Assert.False(CodeEntry.TryParseToken("12A", 3, out _, out _));
		Assert.False(CodeEntry.TryParseToken("AB", 4, out _, out _));
		CodeMapping.Labels[25 * 36 + 26] = "found";
		Assert.True(CodeEntry.TryParseToken("A0", 2, out _, out CodeBase entry));
		Assert.Equal("found", entry.Label);
		Assert.True(CodeEntry.TryParseToken("xy-a0", 6, out _, out entry));
		Assert.Equal("found", entry.Label);
		Assert.Equal(7, CodeEntry.Parse("7~x").Code);
	}

	[Fact]
	public void DigitsCodeBeforeALetterResolvesToItsGroupCodeEntry() {
		var groups = JobTests.Table(new[] { "-291162746", "-291162723", "-291162706" });
		foreach (DataColumn column in groups.Columns) column.DataType = typeof(int);
		groups.Rows.Add(12345678, 11, 22);
		var kept = GroupCodeTable.GroupEntries;
		try {
			GroupCodeTable.LoadGroups(groups);
			Assert.True(CodeEntry.TryParseToken("12345678X", 3, out string value, out CodeBase entry));
			Assert.Equal("12345678", value);
			Assert.Equal(12345678, entry.Code);
			Assert.Equal("11-22", entry.Label);
			Assert.False(CodeEntry.TryParseToken("87654321X", 3, out _, out entry));
			Assert.Null(entry);
		} finally {
			GroupCodeTable.GroupEntries = kept;
		}
	}

	[Fact]
	public void CodesAreValidOrKnownByTheirDigits() {
		Assert.True(CodeValidator.IsValidCode("91", 2));
		Assert.True(CodeValidator.IsValidCode("0", 1));
		Assert.False(CodeValidator.IsValidCode("00", 2));
		Assert.False(CodeValidator.IsValidCode("9x", 2));
		var nodes = JobTests.Table(new[] { "Id", "A", "B", "W" });
		foreach (DataColumn column in nodes.Columns) column.DataType = typeof(int);
		nodes.Rows.Add(2206, 1, 2, 3);
		ReferenceTables.LoadNodes(nodes);
		Assert.True(CodeValidator.IsKnownCode("22060", 5));
		Assert.True(CodeValidator.IsKnownCode("220691", 6));
		Assert.False(CodeValidator.IsKnownCode("22061", 5));
		Assert.Equal(3, ReferenceTables.NodeWeights[2206]);
	}

	[Fact]
	public void GroupsFileWithAnUnknownTypeLoadsNothing() {
		string path = Path.GetTempFileName();
		File.WriteAllText(path, "[-291167934]\n-291165925 = g\n-291172708 = Street\n");
		var store = new ItemGroupStore();
		Assert.False(store.Load(path, new List<ReportContext>()));
		Assert.Empty(store.Groups);
		int changed = 0;
		store.AddChangedHandler((sender, e) => changed++);
		store.SetDirty(true);
		store.SetDirty(true);
		store.Save(path);
		Assert.False(File.Exists(path));
		Assert.Equal(1, changed);
		Assert.False(store.HasChanges());
	}

	[Fact]
	public void RecentFolderThatIsGoneIsDroppedWhenTheUserAgrees() {
		using (var form = new Form()) {
			var button = new RadSplitButton();
			form.Controls.Add(button);
			var menu = new RecentFoldersMenu(form, button.DropDownButtonElement, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "r.ini"));
			string gone = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			menu.AddRecentFolder(Path.GetTempPath(), false);
			menu.AddRecentFolder(gone, false);
			Ui.Answer(Ui.MessageBox(DialogResult.OK));
			button.DropDownButtonElement.Items[0].PerformClick();
			Assert.Equal(Path.GetTempPath(), button.DropDownButtonElement.Items[0].Text);
			Assert.Equal(3, button.DropDownButtonElement.Items.Count);
		}
	}
}
