using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rules the jobs rest on: which cells are phone numbers, which files are workbooks, and
/// which workbooks are reports with named columns.
/// </summary>
public sealed class RuleTests
{
	[Theory]
	[InlineData("98765 43210", "9876543210")]
	[InlineData("+91 (98765) 43210", "9876543210")]
	[InlineData("0919876543210", "9876543210")]
	public void TenDigitNumbersAreKindFive(string text, string number)
	{
		Assert.True(CellParser.TryParse(text, out string found, out ParsedCell cell, true));
		Assert.Equal(number, found);
		Assert.Equal(5, cell.Kind);
	}

	[Theory]
	[InlineData("")]
	[InlineData("98765432109")]
	[InlineData("98765 4321x")]
	public void OtherTextIsNoPhoneNumber(string text)
	{
		Assert.False(CellParser.TryParse(text, out string found, out ParsedCell cell, true));
		Assert.Equal(string.Empty, found);
	}

	[Fact]
	public void PdfAndUnknownFilesAreRefusedQuietlyWhileErrorsAreMuted()
	{
		var dir = Path.Combine(Path.GetTempPath(), "006-rules-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			File.WriteAllText(Path.Combine(dir, "r.pdf"), "%PDF-1.4");
			File.WriteAllText(Path.Combine(dir, "r.xlsx"), "plain text");
			SpreadsheetSource.ShowPdfWarning = false;
			SpreadsheetSource.ReportErrors = false;
			var pdf = new SpreadsheetSource(Path.Combine(dir, "r.pdf"));
			Assert.False(pdf.ResolveFileKind());
			Assert.Equal(FileFormat.Unknown, pdf.Kind);
			Assert.False(new SpreadsheetSource(Path.Combine(dir, "r.xlsx")).OpenWorkbook());
			Assert.False(new SpreadsheetSource(Path.Combine(dir, "none.xlsx")).LoadFirstTable());
		}
		finally
		{
			SpreadsheetSource.ShowPdfWarning = true;
			SpreadsheetSource.ReportErrors = true;
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void OnlyADistinctFullHeaderRowMakesAReport()
	{
		var dir = Path.Combine(Path.GetTempPath(), "006-rules-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			object[] Row(params object[] cells) => cells;
			var report = new SpreadsheetSource(JobTests.Book(dir, "report.xlsx", ("S", new[] { Row("Name", "Phone"), Row("Ann", "") })));
			var gap = new SpreadsheetSource(JobTests.Book(dir, "gap.xlsx", ("S", new[] { Row("Name", null, "Phone") })));
			var twice = new SpreadsheetSource(JobTests.Book(dir, "twice.xlsx", ("S", new[] { Row("Phone", "Phone") })));
			Assert.True(report.LoadFirstTable() && report.IsSpecialFormat);
			Assert.Equal(new object[] { "Ann", "" }, report.Tables[0].Rows[0].ItemArray);
			Assert.True(gap.OpenWorkbook() && !gap.IsSpecialFormat);
			Assert.True(twice.OpenWorkbook() && !twice.IsSpecialFormat);
		}
		finally
		{
			Directory.Delete(dir, true);
		}
	}
}
