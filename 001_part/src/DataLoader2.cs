using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using ExcelDataReader;

/// <summary>
/// How a tabular file is read: as a spreadsheet, or as text lines cut at a delimiter.
/// </summary>
sealed class TableSpec {
	public bool IsSpreadsheet;
	public char Delimiter;
}

/// <summary>
/// Reads the first rows of a text, CSV or spreadsheet file for the preview grid.
/// </summary>
static class DataLoader2 {
	/// <summary>
	/// The spec comes from the extension; a .txt file takes the first of tab, ';' and ',' found in
	/// its first line. Other files have no spec.
	/// </summary>
	public static bool TryGetTableSpec(string path, out TableSpec spec) {
		spec = null;

		switch (Path.GetExtension(path).ToLowerInvariant()) {
			case ".xlsx":
			case ".xls":
				spec = new TableSpec() { IsSpreadsheet = true };
				return true;
			case ".csv":
				spec = new TableSpec() { Delimiter = ',' };
				return true;
			case ".tsv":
			case ".tab":
				spec = new TableSpec() { Delimiter = '\t' };
				return true;
			case ".txt":
				try {
					var first = File.ReadLines(path).FirstOrDefault() ?? string.Empty;
					spec = new TableSpec() { Delimiter = new[] { '\t', ';', ',' }.FirstOrDefault(c => first.IndexOf(c) != -1) };
					return true;
				} catch (IOException) {
					return false;
				} catch (UnauthorizedAccessException) {
					return false;
				}
			default:
				return false;
		}
	}

	/// <summary>
	/// Loads at most maxRows rows into a table of text columns (Column1, Column2, ...). The flags
	/// and the extra result are not used by this reader. A file that cannot be read gives false.
	/// </summary>
	public static bool TryLoadTable(string path, TableSpec spec, bool flag1, bool flag2, bool flag3, out DataTable table, out object unused, int maxRows, bool flag4) {
		unused = null;
		table = null;
		var rows = new List<string[]>();

		try {
			if (spec.IsSpreadsheet) {
				using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (var reader = ExcelReaderFactory.CreateReader(stream)) {
					while (rows.Count < maxRows && reader.Read()) {
						var row = new string[reader.FieldCount];

						for (int i = 0; i < row.Length; i++) {
							row[i] = Convert.ToString(reader.GetValue(i));
						}

						rows.Add(row);
					}
				}
			} else {
				foreach (var line in File.ReadLines(path).Take(maxRows)) {
					rows.Add(spec.Delimiter == '\0' ? new[] { line } : Split(line, spec.Delimiter));
				}
			}
		} catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ExcelDataReader.Exceptions.ExcelReaderException) {
			return false;
		}

		table = new DataTable();
		var columns = rows.Count == 0 ? 0 : rows.Max(row => row.Length);

		for (int i = 1; i <= columns; i++) {
			table.Columns.Add("Column" + i);
		}

		foreach (var row in rows) {
			table.Rows.Add(row);
		}

		return true;
	}

	/// <summary>
	/// Cuts a line at the delimiter outside double quotes; a doubled quote inside quotes is one
	/// quote.
	/// </summary>
	static string[] Split(string line, char delimiter) {
		var fields = new List<string>();
		var field = new StringBuilder();
		var quoted = false;

		for (int i = 0; i < line.Length; i++) {
			var c = line[i];

			if (c == '"') {
				if (quoted && i + 1 < line.Length && line[i + 1] == '"') {
					field.Append('"');
					i++;
				} else {
					quoted = !quoted;
				}
			} else if (c == delimiter && quoted == false) {
				fields.Add(field.ToString());
				field.Clear();
			} else {
				field.Append(c);
			}
		}

		fields.Add(field.ToString());
		return fields.ToArray();
	}
}
