using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class RuleTests {
	[Theory]
	[InlineData("+84912345678", "84912345678")]
	[InlineData("\"0912345678\"", "0912345678")]
	[InlineData("113", "113")]
	[InlineData("12", null)]
	[InlineData("0912-345-678", null)]
	public void SubscriberNumbersAreThreeToFifteenDigits(string token, string number) {
		Assert.Equal(number != null, FileInspector.TryIdentify(token, out var normalized, out var info, false));
		Assert.Equal(number, normalized);
		if (number != null) Assert.Equal(5, info.Kind);
	}

	[Fact]
	public void PastedLinesAndTabsSplitLikeSpaces() {
		Assert.Equal(new[] { "0912345678", "0913", "0914" }, TextFileHelper.ConvertText("0912345678\r\n0913\t0914", TextEncoding.Unicode).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
	}

	static SqliteRecordLoader Loader(string folder, string number) {
		var source = new DataSource { Name = Path.Combine(folder, "Alpha"), Columns = new List<ColumnInfo> { new ColumnInfo { Name = "MO" } } };
		return new SqliteRecordLoader(number, new List<DataSource> { source });
	}

	[Fact]
	public void RecordsAreLoadedOnceWithTheNumberAsParameter() {
		var folder = Path.Combine(Path.GetTempPath(), "004-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		try {
			Data.Make(folder);
			var loader = Loader(folder, "0900000000");
			var table = loader.LoadRecords();
			Assert.Equal(15, table.Columns.Count);
			Assert.Single(table.Rows);
			Assert.Same(table, loader.LoadRecords());
			Assert.Empty(Loader(folder, "0' OR '1'='1").LoadRecords().Rows);
			// A NULL text field cannot be read as text: the load stops.
			Assert.ThrowsAny<InvalidCastException>(() => Loader(folder, "0933333333").LoadRecords());
		} finally {
			Directory.Delete(folder, true);
		}
	}
}
