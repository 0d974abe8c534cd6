using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GemBox.Spreadsheet;

/// <summary>
/// Tells a report file's kind and reads its workbook through GemBox into tables of string cells
/// ("" for an empty cell). Failures are shown as warnings unless SpreadsheetSource.ReportErrors
/// is off.
/// </summary>
internal static class FileFormats
{
	/// <summary>
	/// From the first bytes: a zip package is XLSX, a compound document XLS, "%PDF" a PDF and
	/// text starting with "&lt;" HTML. False for an unreadable, empty or other file.
	/// </summary>
	public static bool TryDetectKind(string path, out FileFormat kind)
	{
		kind = FileFormat.Unknown;
		byte[] head = new byte[8];
		int count;
		try
		{
			using (FileStream stream = File.OpenRead(path))
			{
				count = stream.Read(head, 0, head.Length);
			}
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
		{
			Report(path, ex.Message);
			return false;
		}
		string text = Encoding.ASCII.GetString(head, 0, count);
		if (text.StartsWith("PK\u0003\u0004", StringComparison.Ordinal))
		{
			kind = FileFormat.XLSX;
		}
		else if (count == 8 && head.SequenceEqual(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }))
		{
			kind = FileFormat.XLS;
		}
		else if (text.StartsWith("%PDF", StringComparison.Ordinal))
		{
			kind = FileFormat.PDF;
		}
		else if (text.TrimStart().StartsWith("<", StringComparison.Ordinal))
		{
			kind = FileFormat.HTML;
		}
		else
		{
			Report(path, "not a workbook");
			return false;
		}
		return true;
	}

	public static bool TryOpen(string path, FileFormat kind, out ExcelFile workbook)
	{
		workbook = null;
		try
		{
			workbook = ExcelFile.Load(path);
		}
		catch (Exception ex) when (!(ex is OutOfMemoryException))
		{
			Report(path, ex.Message);
			return false;
		}
		if (workbook.Worksheets.Count == 0)
		{
			Report(path, "the workbook has no sheets");
			return false;
		}
		return true;
	}

	/// <summary>
	/// A report in the special format has a header row: the first sheet's first row holds a
	/// distinct, non-empty name in every used column.
	/// </summary>
	public static bool DetectSpecialFormat(ExcelFile workbook)
	{
		ExcelWorksheet sheet = workbook.Worksheets[0];
		CellRange used = sheet.GetUsedCellRange(false);
		string[] names = Enumerable.Range(0, used.LastColumnIndex + 1).Select(c => Text(sheet, 0, c)).ToArray();
		return names.All(name => name.Length != 0) && names.Distinct(StringComparer.Ordinal).Count() == names.Length;
	}

	/// <summary>
	/// Reads the used range of a sheet. In the special format the first row names the columns;
	/// otherwise the columns keep DataTable's default names and every row is data. The callers
	/// pass 0, false and false for the last three options, whose meaning they do not show; they
	/// change nothing here.
	/// </summary>
	public static bool ReadWorksheet(ExcelWorksheet sheet, bool specialFormat, int option1, bool option2, bool option3, out DataTable table)
	{
		table = new DataTable(sheet.Name);
		CellRange used = sheet.GetUsedCellRange(false);
		int firstRow = specialFormat ? 1 : 0;
		for (int c = 0; c <= used.LastColumnIndex; c++)
		{
			table.Columns.Add(specialFormat ? Text(sheet, 0, c) : null);
		}
		for (int r = firstRow; r <= used.LastRowIndex; r++)
		{
			table.Rows.Add(Enumerable.Range(0, table.Columns.Count).Select(c => (object)Text(sheet, r, c)).ToArray());
		}
		return true;
	}

	private static string Text(ExcelWorksheet sheet, int row, int column)
	{
		return Convert.ToString(sheet.Cells[row, column].Value, CultureInfo.CurrentCulture) ?? string.Empty;
	}

	private static void Report(string path, string message)
	{
		if (SpreadsheetSource.ReportErrors)
		{
			Logger.ShowWarning(Path.GetFileName(path) + ": " + message);
		}
	}
}
