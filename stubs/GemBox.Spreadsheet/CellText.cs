// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace GemBox.Spreadsheet {
	/// <summary>Cell names such as "A1" and "AB12" to and from 0-based row and column.</summary>
	internal static class CellName {
		private static readonly Regex Pattern = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]{1,7})$");

		public static string Of(int row, int column) {
			string letters = "";
			for (int c = column + 1; c > 0; c = (c - 1) / 26)
				letters = (char)('A' + (c - 1) % 26) + letters;
			return letters + (row + 1).ToString(CultureInfo.InvariantCulture);
		}

		public static bool TryParse(string name, out int row, out int column) {
			row = column = 0;
			Match m = Pattern.Match((name ?? "").Trim());
			if (!m.Success)
				return false;
			int c = 0;
			foreach (char ch in m.Groups[1].Value.ToUpperInvariant())
				c = c * 26 + (ch - 'A' + 1);
			int r = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
			if (r < 1 || r > 1048576 || c > 16384)
				return false;
			row = r - 1;
			column = c - 1;
			return true;
		}
	}

	/// <summary>The text a cell shows for its value, used for auto-fit.</summary>
	internal static class CellText {
		public const string DateFormat = "yyyy-MM-dd", DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

		public static string Display(object value) {
			if (value == null)
				return "";
			if (value is DateTime) {
				var d = (DateTime)value;
				return d.ToString(d.TimeOfDay == TimeSpan.Zero ? DateFormat : DateTimeFormat, CultureInfo.InvariantCulture);
			}
			if (value is bool)
				return (bool)value ? "TRUE" : "FALSE";
			var formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, CultureInfo.CurrentCulture) : value.ToString();
		}
	}

	/// <summary>Text width in Excel character units (widths of the digit '0' in the default 11-point Calibri, plus padding).</summary>
	internal static class TextMeasure {
		private static readonly object Sync = new object();
		private static Bitmap bitmap;
		private static Graphics graphics;
		private static Font regular, bold;
		private static float digitWidth;

		public static double WidthInCharacters(string text, bool isBold) {
			lock (Sync) {
				if (graphics == null) {
					bitmap = new Bitmap(1, 1);
					graphics = Graphics.FromImage(bitmap);
					regular = new Font("Calibri", 11f, FontStyle.Regular, GraphicsUnit.Point);
					bold = new Font("Calibri", 11f, FontStyle.Bold, GraphicsUnit.Point);
					digitWidth = graphics.MeasureString("0", regular, PointF.Empty, StringFormat.GenericTypographic).Width;
				}
				float widest = 0;
				foreach (string line in text.Split('\n'))
					widest = Math.Max(widest, graphics.MeasureString(line.TrimEnd('\r'), isBold ? bold : regular, PointF.Empty, StringFormat.GenericTypographic).Width);
				return (widest + 5f) / digitWidth;
			}
		}
	}
}
