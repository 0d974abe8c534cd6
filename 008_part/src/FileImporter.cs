using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Asks for a CSV file and reads it into a table of text columns named by its header line.
/// </summary>
internal static class FileImporter {
	public static bool TryImportCsv(out string path, out DataTable table) {
		path = null;
		table = null;
		using (var dialog = new OpenFileDialog() { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*", CheckFileExists = true }) {
			if (dialog.ShowDialog() != DialogResult.OK) return false;
			path = dialog.FileName;
		}
		try {
			table = ReadCsv(path);
			return true;
		} catch (IOException x) {
			MessageService.ShowWarning(x.Message);
			return false;
		}
	}

	/// <summary>
	/// The separator is the first of ';', tab or ',' found in the header line (',' by default).
	/// Quoted fields may hold separators and doubled quotes. Short rows are padded with empty text;
	/// blank lines are skipped.
	/// </summary>
	internal static DataTable ReadCsv(string path) {
		var table = new DataTable(Path.GetFileNameWithoutExtension(path));
		var lines = File.ReadAllLines(path, Encoding.UTF8);
		if (lines.Length == 0) return table;
		var separator = lines[0].IndexOf(';') != -1 ? ';' : lines[0].IndexOf('\t') != -1 ? '\t' : ',';
		foreach (var header in Split(lines[0], separator)) {
			var name = header.Trim();
			var unique = name;
			for (var n = 2; table.Columns.Contains(unique); n++) unique = name + n;
			table.Columns.Add(unique, typeof(string));
		}
		for (var i = 1; i < lines.Length; i++) {
			if (lines[i].Trim().Length == 0) continue;
			var fields = Split(lines[i], separator);
			var values = new object[table.Columns.Count];
			for (var c = 0; c < values.Length; c++) values[c] = c < fields.Count ? fields[c] : string.Empty;
			table.Rows.Add(values);
		}
		return table;
	}

	static List<string> Split(string line, char separator) {
		var fields = new List<string>();
		var field = new StringBuilder();
		var quoted = false;
		for (var i = 0; i < line.Length; i++) {
			var c = line[i];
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
