using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the query filters, the file set's range, the groups file, the
/// component table's sort and the accepted versions.
/// </summary>
public class RuleTests : IDisposable {
	readonly string folder = Path.Combine(Path.GetTempPath(), "012r-" + Guid.NewGuid().ToString("N"));

	public RuleTests() => Directory.CreateDirectory(folder);

	public void Dispose() => Directory.Delete(folder, true);

	[Fact]
	public void Filters_LeaveUnsetBoundsOutOfTheQuery() {
		DateTime start = new DateTime(2024, 3, 5, 10, 0, 0);
		Assert.Equal("", FilterExpressions.BuildFilterExpression(new List<FilterBase> { new DateRangeFilter(null, null), new TextFilter("d", "0", "0", false) }));
		string both = FilterExpressions.BuildFilterExpression(new List<FilterBase> { new DateRangeFilter(start, start.AddDays(1)), new TextFilter("d", "30", "0", false) });
		Assert.Contains("03/05/2024", both);
		Assert.Contains("03/06/2024", both);
		Assert.Contains("[d] >= 30", both);
		Assert.DoesNotContain("<=", both);
	}

	[Fact]
	public void FileSet_SpansItsFilesAndGroupsMatchLoadedFilesOnly() {
		TestFile a = new TestFile(Path.Combine(folder, "a.db")), b = new TestFile(Path.Combine(folder, "b.db"));
		b.StartTime = a.StartTime.AddDays(-1);
		PairingResult pairing = new PairingResult(new List<FeatureBase> { a, b });
		Assert.Equal(b.StartTime, pairing.RangeStart);
		Assert.Equal(a.EndTime, pairing.RangeEnd);
		string groups = Path.Combine(folder, "groups.ini");
		File.WriteAllText(groups, "[north]\n1 = a.db\n2 = gone.db\n[south]\n1 = b.db\n");
		Assert.True(pairing.Cursor.Load(groups, pairing.Features));
		Assert.Equal(new[] { "north:a.db", "south:b.db" }, pairing.Cursor.Entries.SelectMany(g => g.Members.Select(m => g.Name + ":" + m.Name)));
		File.WriteAllText(groups, "1 = a.db\n");
		Assert.False(pairing.Cursor.Load(groups, pairing.Features));
		Assert.Empty(pairing.Cursor.Entries);
	}

	[Fact]
	public void ComponentTable_SortsOnlyOnTheColumnsItHolds() {
		DataTable table = new DataTable() { Columns = { "EQUIPMENT", "x" } };
		table.Rows.Add("b", "1");
		table.Rows.Add("a", "2");
		Assert.Equal(new[] { "2", "1" }, table.SortToTable("t").Rows.Cast<DataRow>().Select(r => (string)r["x"]));
		DataTable plain = new DataTable() { Columns = { "x" } };
		plain.Rows.Add("1");
		Assert.Equal("t", plain.SortToTable("t").TableName);
	}

	[Fact]
	public void Versions_OnlyThoseOfTheCurrentFormatAreAccepted() {
		Assert.True(new[] { 9.1, 10, 11 }.All(MonthCodes.IsNinePointOne));
		Assert.False(new[] { 8.2, 12, 0 }.Any(MonthCodes.IsNinePointOne));
	}
}
