using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GemBox.Spreadsheet;

internal enum SpreadsheetFormat {
	Unknown,
	CSV,
	XLS,
	XLSX
}

/// <summary>
/// Reads workbooks (through GemBox) and delimited text files into tables of string cells: every
/// cell is a string, an empty cell is "", and the columns keep DataTable's default names until a
/// header row renames them.
/// </summary>
internal static class SpreadsheetReader {
	/// <summary>
	/// Tells the file's kind from its first bytes: a zip package is XLSX, a compound document is XLS,
	/// text without NUL bytes is CSV. False when the file cannot be read, is empty or is binary.
	/// </summary>
	public static bool TryDetectFormat(string path, out SpreadsheetFormat type) {
		type = SpreadsheetFormat.Unknown;
		byte[] head = new byte[4096];
		int count;
		try {
			using (FileStream stream = File.OpenRead(path))
				count = stream.Read(head, 0, head.Length);
		} catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException) {
			return false;
		}
		if (count == 0)
			return false;
		if (count >= 4 && head[0] == 0x50 && head[1] == 0x4B && head[2] == 0x03 && head[3] == 0x04)
			type = SpreadsheetFormat.XLSX;
		else if (count >= 8 && head.Take(8).SequenceEqual(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }))
			type = SpreadsheetFormat.XLS;
		else if (Array.IndexOf(head, (byte)0, 0, count) == -1)
			type = SpreadsheetFormat.CSV;
		return type != SpreadsheetFormat.Unknown;
	}

	/// <summary>
	/// Reads every worksheet of a workbook into one table each, named after the sheet. The flag's
	/// meaning is not shown by the one caller (it passes false); it changes nothing here.
	/// </summary>
	public static bool TryReadWorkbook(string path, SpreadsheetFormat type, bool option, out DataTable[] tables) {
		tables = null;
		try {
			ExcelFile workbook = ExcelFile.Load(path);
			List<DataTable> read = new List<DataTable>();
			foreach (ExcelWorksheet sheet in workbook.Worksheets) {
				DataTable table = new DataTable(sheet.Name);
				CellRange used = sheet.GetUsedCellRange(false);
				// An empty sheet gives no range or a range of one empty cell; it gets no rows.
				if (used != null && (used.LastRowIndex != 0 || used.LastColumnIndex != 0 || sheet.Cells[0, 0].Value != null)) {
					for (int c = 0; c <= used.LastColumnIndex; c++)
						table.Columns.Add();
					for (int r = 0; r <= used.LastRowIndex; r++) {
						object[] values = new object[table.Columns.Count];
						for (int c = 0; c < values.Length; c++)
							values[c] = Convert.ToString(sheet.Cells[r, c].Value, CultureInfo.CurrentCulture) ?? string.Empty;
						table.Rows.Add(values);
					}
				}
				read.Add(table);
			}
			tables = read.ToArray();
			return true;
		} catch (Exception ex) when (!(ex is OutOfMemoryException)) {
			return false;
		}
	}

	/// <summary>
	/// Reads a delimited text file (comma, semicolon or tab, whichever the first line holds most of;
	/// quoted fields may hold delimiters, doubled quotes and line breaks) into one table named after
	/// the file; short lines are filled with "". The options' meaning is not shown by the one caller
	/// (it passes false, false, false, 0, true); they change nothing here, and the out flag stays
	/// false.
	/// </summary>
	public static bool TryReadText(string path, SpreadsheetFormat type, bool option1, bool option2, bool option3, out DataTable table, out bool flag, int count, bool option4) {
		table = null;
		flag = false;
		string text;
		try {
			using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
				text = reader.ReadToEnd();
		} catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException) {
			return false;
		}
		char delimiter = ChooseDelimiter(text);
		List<List<string>> lines = Split(text, delimiter);
		table = new DataTable(Path.GetFileNameWithoutExtension(path));
		int width = lines.Count == 0 ? 0 : lines.Max(line => line.Count);
		for (int c = 0; c < width; c++)
			table.Columns.Add();
		foreach (List<string> line in lines) {
			while (line.Count < width)
				line.Add(string.Empty);
			table.Rows.Add(line.ToArray());
		}
		return true;
	}

	private static char ChooseDelimiter(string text) {
		int end = text.IndexOfAny(new[] { '\r', '\n' });
		string first = end < 0 ? text : text.Substring(0, end);
		return new[] { ',', ';', '\t' }.OrderByDescending(d => first.Count(ch => ch == d)).First();
	}

	private static List<List<string>> Split(string text, char delimiter) {
		List<List<string>> lines = new List<List<string>>();
		List<string> line = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < text.Length; i++) {
			char ch = text[i];
			if (quoted) {
				if (ch != '"')
					field.Append(ch);
				else if (i + 1 < text.Length && text[i + 1] == '"')
					field.Append(text[++i]);
				else
					quoted = false;
			} else if (ch == '"' && field.Length == 0) {
				quoted = true;
			} else if (ch == delimiter) {
				line.Add(field.ToString());
				field.Clear();
			} else if (ch == '\r' || ch == '\n') {
				if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
					i++;
				line.Add(field.ToString());
				field.Clear();
				lines.Add(line);
				line = new List<string>();
			} else {
				field.Append(ch);
			}
		}
		if (field.Length != 0 || line.Count != 0) {
			line.Add(field.ToString());
			lines.Add(line);
		}
		return lines;
	}
}
