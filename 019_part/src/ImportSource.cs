using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Asks for a CSV file and reads it into a table of text columns named by its header line.
/// </summary>
internal static class ImportSource {
	/// <summary>
	/// False when the dialog is cancelled or the file can't be read (the reason is shown).
	/// </summary>
	public static bool browseCsvFile(out string path, out DataTable table) {
		path = null;
		table = null;
		using (OpenFileDialog dialog = new OpenFileDialog() { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*", CheckFileExists = true, InitialDirectory = AppPaths.workingCsvDir }) {
			if (dialog.ShowDialog() != DialogResult.OK) return false;
			path = dialog.FileName;
		}
		try {
			table = readCsv(path);
			return true;
		} catch (IOException x) {
			UserMessages.feedbackError(x.Message);
			return false;
		}
	}

	/// <summary>
	/// The separator is the first of ';', tab or ',' found in the header line (',' by default).
	/// Quoted fields may hold separators and doubled quotes. Every cell is text, never DBNull: short
	/// rows are padded with empty text. Blank lines are skipped.
	/// </summary>
	internal static DataTable readCsv(string path) {
		DataTable table = new DataTable(Path.GetFileNameWithoutExtension(path));
		string[] lines = File.ReadAllLines(path, Encoding.UTF8);
		if (lines.Length == 0) return table;
		char separator = lines[0].IndexOf(';') != -1 ? ';' : lines[0].IndexOf('\t') != -1 ? '\t' : ',';
		foreach (string header in split(lines[0], separator)) {
			string name = header.Trim();
			string unique = name;
			for (int n = 2; table.Columns.Contains(unique); n++) unique = name + n;
			table.Columns.Add(unique, typeof(string));
		}
		for (int i = 1; i < lines.Length; i++) {
			if (lines[i].Trim().Length == 0) continue;
			List<string> fields = split(lines[i], separator);
			object[] values = new object[table.Columns.Count];
			for (int c = 0; c < values.Length; c++) values[c] = c < fields.Count ? fields[c] : string.Empty;
			table.Rows.Add(values);
		}
		return table;
	}

	static List<string> split(string line, char separator) {
		List<string> fields = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++) {
			char c = line[i];
			if (quoted) {
				if (c != '"') field.Append(c);
				else if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
			} else if (c == '"') quoted = true;
			else if (c == separator) { fields.Add(field.ToString()); field.Clear(); }
			else field.Append(c);
		}
		fields.Add(field.ToString());
		return fields;
	}
}
