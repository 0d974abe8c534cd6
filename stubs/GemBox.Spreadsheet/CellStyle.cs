// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls.
using System;
using System.Drawing;

namespace GemBox.Spreadsheet {
	public enum HorizontalAlignmentStyle {
		Center
	}

	public enum VerticalAlignmentStyle {
		Top
	}

	[Flags]
	public enum MultipleBorders {
		Bottom = 2,
		/// <summary>Top, bottom, left and right.</summary>
		Outside = 15
	}

	public enum LineStyle {
		Thin
	}

	public enum ColorName {
		Red
	}

	/// <summary>Only what a caller sets is kept; unset properties leave the column's or Excel's default.</summary>
	public class CellStyle {
		internal HorizontalAlignmentStyle? horizontal;
		internal VerticalAlignmentStyle? vertical;
		internal bool? wrap;

		public CellStyle() {
			Font = new ExcelFont();
			FillPattern = new FillPattern();
			Borders = new CellBorders();
		}

		public HorizontalAlignmentStyle HorizontalAlignment {
			get { return horizontal ?? default(HorizontalAlignmentStyle); }
			set { horizontal = value; }
		}

		public VerticalAlignmentStyle VerticalAlignment {
			get { return vertical ?? default(VerticalAlignmentStyle); }
			set { vertical = value; }
		}

		public bool WrapText {
			get { return wrap ?? false; }
			set { wrap = value; }
		}

		public ExcelFont Font { get; private set; }

		public FillPattern FillPattern { get; private set; }

		public CellBorders Borders { get; private set; }

		internal CellStyle Clone() {
			var copy = new CellStyle { horizontal = horizontal, vertical = vertical, wrap = wrap };
			copy.Font.color = Font.color;
			copy.Font.weight = Font.weight;
			copy.FillPattern.solid = FillPattern.solid;
			copy.Borders.sides = Borders.sides;
			copy.Borders.color = Borders.color;
			copy.Borders.line = Borders.line;
			return copy;
		}
	}

	public class ExcelFont {
		public const int BoldWeight = 700;
		internal SpreadsheetColor? color;
		internal int? weight;

		public SpreadsheetColor Color {
			get { return color ?? (SpreadsheetColor)System.Drawing.Color.Black; }
			set { color = value; }
		}

		/// <summary>400 is normal, 700 (BoldWeight) and above is bold.</summary>
		public int Weight {
			get { return weight ?? 400; }
			set { weight = value; }
		}

		internal bool IsBold {
			get { return Weight >= BoldWeight; }
		}
	}

	public class FillPattern {
		internal SpreadsheetColor? solid;

		public void SetSolid(SpreadsheetColor color) {
			solid = color;
		}
	}

	public class CellBorders {
		internal MultipleBorders sides;
		internal SpreadsheetColor color;
		internal LineStyle line;

		public void SetBorders(MultipleBorders multipleBorders, SpreadsheetColor lineColor, LineStyle lineStyle) {
			sides |= multipleBorders;
			color = lineColor;
			line = lineStyle;
		}
	}

	public struct SpreadsheetColor {
		private readonly Color color;

		private SpreadsheetColor(Color color) {
			this.color = color;
		}

		public static implicit operator SpreadsheetColor(Color color) {
			return new SpreadsheetColor(color);
		}

		public static SpreadsheetColor FromName(ColorName name) {
			return new SpreadsheetColor(Color.FromName(name.ToString()));
		}

		internal Color ToColor() {
			return color;
		}
	}

	/// <summary>Pixels are 1/96 inch, twips 1/1440 inch.</summary>
	public enum LengthUnit {
		Pixel = 0,
		Twip = 5
	}

	public static class LengthUnitConverter {
		public static double Convert(double value, LengthUnit inputUnit, LengthUnit outputUnit) {
			return value * PerInch(outputUnit) / PerInch(inputUnit);
		}

		private static double PerInch(LengthUnit unit) {
			switch (unit) {
				case LengthUnit.Pixel: return 96d;
				case LengthUnit.Twip: return 1440d;
			}
			throw new ArgumentOutOfRangeException("unit");
		}
	}
}
