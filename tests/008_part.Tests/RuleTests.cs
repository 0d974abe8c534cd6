using System.Data;
using System.IO;
using Xunit;

public class RuleTests {
	[Theory]
	[InlineData("  192.168.001.010 ", true, "192.168.1.10")]
	[InlineData("10.1", true, "")]
	[InlineData("1.2.3.256", true, "")]
	[InlineData("1..2.3", true, "")]
	[InlineData("  text ", false, "text")]
	public void ValueFormatterCleansAddressesAndText(string value, bool address, string expected) {
		Assert.Equal(expected, ValueFormatter.Format(value, address ? ValueFormat.IpAddress : ValueFormat.Text));
	}

	[Fact]
	public void ColumnMapperMatchesEachColumnToOneGroup() {
		var table = new DataTable();
		foreach (var name in new[] { "--", "I.P.", "ip", "Why" }) table.Columns.Add(name);
		bool[] found;
		string[] names;
		var groups = new[] { new[] { "IP" }, new[] { "IP", "WHY" }, new[] { "DATE" } };
		Assert.Equal(2, ColumnMapper.Match(groups, table, out found, out names));
		Assert.Equal(new[] { true, true, false }, found);
		Assert.Equal(new[] { "I.P.", "ip", "" }, names);
		Assert.Equal("", ColumnMapper.Normalize("  "));
	}

	[Fact]
	public void CsvReaderHandlesQuotesSeparatorsAndShortRows() {
		var path = Path.GetTempFileName();
		File.WriteAllText(path, "a;b;a\n\"x;1\";\"say \"\"hi\"\"\"\n\n3;4;5\n");
		var table = FileImporter.ReadCsv(path);
		File.Delete(path);
		Assert.Equal(new[] { "a", "b", "a2" }, new[] { table.Columns[0].ColumnName, table.Columns[1].ColumnName, table.Columns[2].ColumnName });
		Assert.Equal(2, table.Rows.Count);
		Assert.Equal(new object[] { "x;1", "say \"hi\"", "" }, table.Rows[0].ItemArray);
	}

	[Fact]
	public void TableValidatorWantsTheRecordColumns() {
		var table = new DataTable();
		foreach (var name in new[] { "1477323432", "1477316146", "1477323443" }) table.Columns.Add(name);
		Assert.False(TableValidator.IsValid(table));
		table.Columns.Add("1477323341");
		Assert.True(TableValidator.IsValid(table));
	}
}
