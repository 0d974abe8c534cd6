// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace GemBox.Spreadsheet {
	/// <summary>Comma-separated text: the first worksheet is written, one sheet of text cells is read.</summary>
	internal static class Csv {
		public static void Save(ExcelFile file, string path) {
			var sb = new StringBuilder();
			if (file.Worksheets.Count > 0) {
				ExcelWorksheet sheet = file.Worksheets[0];
				var cells = sheet.Cells.All.Where(c => c.Value != null).ToDictionary(c => Tuple.Create(c.Row, c.Column), c => c.Value);
				if (cells.Count > 0) {
					int lastRow = cells.Keys.Max(k => k.Item1), lastColumn = cells.Keys.Max(k => k.Item2);
					for (int r = 0; r <= lastRow; r++) {
						for (int c = 0; c <= lastColumn; c++) {
							if (c > 0)
								sb.Append(',');
							object value;
							if (cells.TryGetValue(Tuple.Create(r, c), out value))
								sb.Append(Quote(Text(value)));
						}
						sb.Append("\r\n");
					}
				}
			}
			File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
		}

		/// <summary>Numbers in InvariantCulture so the decimal point never clashes with the separator.</summary>
		private static string Text(object value) {
			if (value is DateTime || value is bool)
				return CellText.Display(value);
			var formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}

		private static string Quote(string text) {
			if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 || text != text.Trim())
				return "\"" + text.Replace("\"", "\"\"") + "\"";
			return text;
		}

		public static ExcelFile Load(string path) {
			string text = File.ReadAllText(path, Encoding.UTF8);
			var file = new ExcelFile();
			ExcelWorksheet sheet = file.Worksheets.Add(Path.GetFileNameWithoutExtension(path));
			int row = 0, column = 0, i = 0;
			var field = new StringBuilder();
			bool quoted = false, any = false;
			Action endField = () => {
				if (field.Length > 0)
					sheet.Cells[row, column].Value = field.ToString();
				field.Clear();
				column++;
			};
			while (i < text.Length) {
				char ch = text[i++];
				any = true;
				if (quoted) {
					if (ch == '"') {
						if (i < text.Length && text[i] == '"') {
							field.Append('"');
							i++;
						} else
							quoted = false;
					} else
						field.Append(ch);
				} else if (ch == '"')
					quoted = true;
				else if (ch == ',')
					endField();
				else if (ch == '\r' || ch == '\n') {
					if (ch == '\r' && i < text.Length && text[i] == '\n')
						i++;
					endField();
					row++;
					column = 0;
					any = false;
				} else
					field.Append(ch);
			}
			if (any)
				endField();
			return file;
		}
	}
}
