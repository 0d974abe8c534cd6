using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rules the jobs rest on: which cells are phone numbers and which files are workbooks.
/// </summary>
public sealed class RuleTests
{
	[Fact]
	public void TenDigitNumbersAreKindFiveAndOtherTextIsNoPhoneNumber()
	{
		Assert.True(CellParser.TryParse("+91 (98765) 43210", out string found, out ParsedCell cell, true));
		Assert.Equal("9876543210", found);
		Assert.Equal(5, cell.Kind);
		Assert.False(CellParser.TryParse("98765432109", out found, out cell, true));
		Assert.Equal(string.Empty, found);
	}

	[Fact]
	public void PeriodNamesTheMonthOfItsLastTwoDigits()
	{
		for (int month = 1; month <= 12; month++)
			Assert.Contains("(" + month + ")月 (2024)", PeriodLookup.FormatPeriod(2400 + month));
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
}
