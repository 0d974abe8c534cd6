// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls; the .xlsx work is done by EPPlus 4.5.3.3.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace GemBox.Spreadsheet {
	/// <summary>Copies the in-memory workbook to an EPPlus package and back. EPPlus is 1-based, the model 0-based.</summary>
	internal static class XlsxBridge {
		public static void Save(ExcelFile file, string path) {
			using (var package = new ExcelPackage()) {
				foreach (ExcelWorksheet sheet in file.Worksheets)
					Write(sheet, package.Workbook.Worksheets.Add(sheet.Name));
				WriteProperties(file.DocumentProperties.BuiltIn, package.Workbook.Properties);
				File.WriteAllBytes(path, package.GetAsByteArray());
			}
		}

		private static void Write(ExcelWorksheet sheet, OfficeOpenXml.ExcelWorksheet ws) {
			foreach (ExcelCell cell in sheet.Cells.All) {
				if (cell.Value == null)
					continue;
				object value = ToPackageValue(cell.Value);
				ws.SetValue(cell.Row + 1, cell.Column + 1, value);
				if (value is DateTime)
					ws.Cells[cell.Row + 1, cell.Column + 1].Style.Numberformat.Format = ((DateTime)value).TimeOfDay == TimeSpan.Zero ? "yyyy-mm-dd" : "yyyy-mm-dd hh:mm:ss";
			}
			foreach (ExcelColumn column in sheet.Columns.All) {
				if (column.HasWidth)
					ws.Column(column.Index + 1).Width = column.Width / 256d;
				if (column.HasStyle)
					ApplyStyle(ws.Column(column.Index + 1).Style, column.Style);
			}
			foreach (ExcelRow row in sheet.Rows.All) {
				if (row.HasHeight)
					ws.Row(row.Index + 1).Height = row.Height / 20d;
			}
			foreach (ExcelCell cell in sheet.Cells.All.Where(c => c.HasStyle)) {
				ExcelStyle style = ws.Cells[cell.Row + 1, cell.Column + 1].Style;
				ExcelColumn column = sheet.Columns[cell.Column];
				if (column.HasStyle)
					ApplyStyle(style, column.Style);
				ApplyStyle(style, cell.Style);
			}
			if (sheet.Panes != null && sheet.Panes.State == PanesState.Frozen) {
				int row, column;
				sheet.Panes.FirstScrollingCell(out row, out column);
				if (row > 0 || column > 0)
					ws.View.FreezePanes(row + 1, column + 1);
			}
			WorksheetPrintOptions print = sheet.PrintOptions;
			if (print.printGridlines.HasValue)
				ws.PrinterSettings.ShowGridLines = print.printGridlines.Value;
			if (print.fitWidth.HasValue) {
				ws.PrinterSettings.FitToPage = true;
				ws.PrinterSettings.FitToWidth = print.fitWidth.Value;
				ws.PrinterSettings.FitToHeight = 0;
			}
			int number = 0;
			foreach (ExcelPicture picture in sheet.Pictures.All)
				AddPicture(ws, picture, "Picture" + (++number));
		}

		private static object ToPackageValue(object value) {
			if (value is string || value is bool || value is DateTime || value is double || value is float || value is decimal
				|| value is int || value is long || value is short || value is byte || value is sbyte || value is uint || value is ulong || value is ushort)
				return value;
			if (value is DateTimeOffset)
				return ((DateTimeOffset)value).DateTime;
			return CellText.Display(value);
		}

		/// <summary>Copies the properties a style has set onto an EPPlus style.</summary>
		private static void ApplyStyle(ExcelStyle target, CellStyle style) {
			if (style.horizontal.HasValue)
				target.HorizontalAlignment = ExcelHorizontalAlignment.Center;
			if (style.vertical.HasValue)
				target.VerticalAlignment = ExcelVerticalAlignment.Top;
			if (style.wrap.HasValue)
				target.WrapText = style.wrap.Value;
			if (style.Font.color.HasValue)
				target.Font.Color.SetColor(style.Font.color.Value.ToColor());
			if (style.Font.weight.HasValue)
				target.Font.Bold = style.Font.IsBold;
			if (style.FillPattern.solid.HasValue) {
				target.Fill.PatternType = ExcelFillStyle.Solid;
				target.Fill.BackgroundColor.SetColor(style.FillPattern.solid.Value.ToColor());
			}
			MultipleBorders sides = style.Borders.sides;
			Color color = style.Borders.color.ToColor();
			if ((sides & (MultipleBorders)1) != 0)
				SetBorder(target.Border.Top, color);
			if ((sides & MultipleBorders.Bottom) != 0)
				SetBorder(target.Border.Bottom, color);
			if ((sides & (MultipleBorders)4) != 0)
				SetBorder(target.Border.Left, color);
			if ((sides & (MultipleBorders)8) != 0)
				SetBorder(target.Border.Right, color);
		}

		private static void SetBorder(ExcelBorderItem border, Color color) {
			border.Style = ExcelBorderStyle.Thin;
			border.Color.SetColor(color);
		}

		/// <summary>
		/// Adds the PNG through a temporary .png file, because EPPlus names and types a picture after its file
		/// (an Image object would be stored as .jpg).
		/// </summary>
		private static void AddPicture(OfficeOpenXml.ExcelWorksheet ws, ExcelPicture picture, string name) {
			string temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
			try {
				using (var stream = new MemoryStream(picture.Data))
				using (Image image = Image.FromStream(stream)) {
					// libgdiplus reports 0 dpi for some images, which makes EPPlus's placement loop forever.
					var bitmap = image as Bitmap;
					if (bitmap != null && (image.HorizontalResolution <= 0 || image.VerticalResolution <= 0)) {
						bitmap.SetResolution(96f, 96f);
						bitmap.Save(temp, ImageFormat.Png);
					} else
						File.WriteAllBytes(temp, picture.Data);
				}
				var drawing = ws.Drawings.AddPicture(name, new FileInfo(temp));
				drawing.SetPosition(picture.Row, 0, picture.Column, 0);
				drawing.SetSize((int)Math.Round(picture.PixelWidth), (int)Math.Round(picture.PixelHeight));
			} finally {
				File.Delete(temp);
			}
		}

		private static void WriteProperties(IDictionary<BuiltInDocumentProperties, string> builtIn, OfficeProperties target) {
			foreach (KeyValuePair<BuiltInDocumentProperties, string> p in builtIn) {
				switch (p.Key) {
					case BuiltInDocumentProperties.Title: target.Title = p.Value; break;
					case BuiltInDocumentProperties.Author: target.Author = p.Value; break;
					case BuiltInDocumentProperties.LastAuthor: target.LastModifiedBy = p.Value; break;
					case BuiltInDocumentProperties.Company: target.Company = p.Value; break;
					case BuiltInDocumentProperties.Subject: target.Subject = p.Value; break;
					case BuiltInDocumentProperties.Category: target.Category = p.Value; break;
					case BuiltInDocumentProperties.Comments: target.Comments = p.Value; break;
					case BuiltInDocumentProperties.Manager: target.Manager = p.Value; break;
					case BuiltInDocumentProperties.Keywords: target.Keywords = p.Value; break;
				}
			}
		}

		public static ExcelFile Load(string path) {
			if (!File.Exists(path))
				throw new FileNotFoundException("The workbook does not exist.", path);
			var file = new ExcelFile();
			using (var package = new ExcelPackage(new FileInfo(path))) {
				foreach (OfficeOpenXml.ExcelWorksheet ws in package.Workbook.Worksheets) {
					ExcelWorksheet sheet = file.Worksheets.Add(ws.Name);
					if (ws.Dimension == null)
						continue;
					foreach (ExcelRangeBase cell in ws.Cells[ws.Dimension.Address]) {
						object value = cell.Value;
						if (value == null)
							continue;
						if (value is double && IsDateFormat(cell.Style.Numberformat.Format))
							value = DateTime.FromOADate((double)value);
						else if (!(value is string || value is double || value is bool || value is DateTime))
							value = value.ToString();
						sheet.Cells[cell.Start.Row - 1, cell.Start.Column - 1].Value = value;
					}
				}
				ReadProperties(package.Workbook.Properties, file.DocumentProperties.BuiltIn);
			}
			return file;
		}

		/// <summary>A number format shows a date or time when, outside quotes and brackets, it holds y, d, h, or m with s.</summary>
		private static bool IsDateFormat(string format) {
			if (string.IsNullOrEmpty(format))
				return false;
			string f = System.Text.RegularExpressions.Regex.Replace(format, "\"[^\"]*\"|\\[[^\\]]*\\]|\\\\.", "").ToLowerInvariant();
			return f.IndexOfAny(new[] { 'y', 'd', 'h' }) >= 0 || (f.Contains("m") && f.Contains("s") && !f.Contains("general"));
		}

		private static void ReadProperties(OfficeProperties source, IDictionary<BuiltInDocumentProperties, string> builtIn) {
			var values = new Dictionary<BuiltInDocumentProperties, string> {
				{ BuiltInDocumentProperties.Title, source.Title },
				{ BuiltInDocumentProperties.Author, source.Author },
				{ BuiltInDocumentProperties.LastAuthor, source.LastModifiedBy },
				{ BuiltInDocumentProperties.Company, source.Company },
				{ BuiltInDocumentProperties.Subject, source.Subject },
				{ BuiltInDocumentProperties.Category, source.Category },
				{ BuiltInDocumentProperties.Comments, source.Comments },
				{ BuiltInDocumentProperties.Manager, source.Manager },
				{ BuiltInDocumentProperties.Keywords, source.Keywords }
			};
			foreach (KeyValuePair<BuiltInDocumentProperties, string> p in values)
				if (!string.IsNullOrEmpty(p.Value))
					builtIn[p.Key] = p.Value;
		}
	}
}
