// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace GemBox.Spreadsheet {
	/// <summary>One sheet of the in-memory workbook; rows and columns are 0-based.</summary>
	public class ExcelWorksheet {
		internal ExcelWorksheet(string name) {
			Name = name;
			Cells = new ExcelCellCollection();
			Rows = new ExcelRowCollection();
			Columns = new ExcelColumnCollection(this);
			Pictures = new ExcelPictureCollection();
			PrintOptions = new WorksheetPrintOptions();
			IgnoredErrors = new IgnoredErrorCollection();
		}

		public string Name { get; private set; }

		public ExcelCellCollection Cells { get; private set; }

		public ExcelRowCollection Rows { get; private set; }

		public ExcelColumnCollection Columns { get; private set; }

		public ExcelPictureCollection Pictures { get; private set; }

		public WorksheetPanes Panes { get; set; }

		public WorksheetPrintOptions PrintOptions { get; private set; }

		public IgnoredErrorCollection IgnoredErrors { get; private set; }

		/// <summary>
		/// Writes the table from A1, with a header row of column names when ColumnHeaders is set, raising
		/// DataTableCellToExcelCellConverting once per data cell. Returns the rows written, header included.
		/// </summary>
		public int InsertDataTable(DataTable dataTable, InsertDataTableOptions options) {
			if (dataTable == null)
				throw new ArgumentNullException("dataTable");
			options = options ?? new InsertDataTableOptions();
			int row = 0;
			int columnCount = dataTable.Columns.Count;
			if (options.ColumnHeaders) {
				for (int c = 0; c < columnCount; c++)
					Cells[row, c].Value = dataTable.Columns[c].ColumnName;
				row++;
			}
			foreach (DataRow dataRow in dataTable.Rows) {
				if (dataRow.RowState == DataRowState.Deleted)
					continue;
				for (int c = 0; c < columnCount; c++) {
					object value = dataRow[c];
					if (value == DBNull.Value)
						value = null;
					var e = new DataTableCellToExcelCellConvertingEventArgs(dataTable, c, value);
					options.OnConverting(this, e);
					Cells[row, c].Value = e.IsExcelCellValueSet ? e.ExcelCellValue : value;
				}
				row++;
			}
			return row;
		}

		/// <summary>The range from the first to the last cell holding a value (with includeInsertedCells, every allocated cell); A1 for an empty sheet.</summary>
		public CellRange GetUsedCellRange(bool includeInsertedCells) {
			var used = Cells.All.Where(c => includeInsertedCells || c.Value != null).ToList();
			if (used.Count == 0)
				return new CellRange(0, 0, 0, 0);
			return new CellRange(used.Min(c => c.Row), used.Min(c => c.Column), used.Max(c => c.Row), used.Max(c => c.Column));
		}
	}

	public class ExcelCellCollection {
		private readonly Dictionary<long, ExcelCell> cells = new Dictionary<long, ExcelCell>();

		/// <summary>The cell at a 0-based row and column; it is created on first use.</summary>
		public ExcelCell this[int row, int column] {
			get {
				if (row < 0 || column < 0)
					throw new ArgumentOutOfRangeException(row < 0 ? "row" : "column");
				long key = ((long)row << 20) | (uint)column;
				ExcelCell cell;
				if (!cells.TryGetValue(key, out cell)) {
					cell = new ExcelCell(row, column);
					cells.Add(key, cell);
				}
				return cell;
			}
		}

		internal IEnumerable<ExcelCell> All {
			get { return cells.Values; }
		}
	}

	public class ExcelCell {
		private CellStyle style;

		internal ExcelCell(int row, int column) {
			Row = row;
			Column = column;
		}

		internal int Row { get; private set; }

		internal int Column { get; private set; }

		public object Value { get; set; }

		/// <summary>The cell's own style; assigning copies the given style, so later changes to one do not reach the other.</summary>
		public CellStyle Style {
			get { return style ?? (style = new CellStyle()); }
			set { style = value == null ? null : value.Clone(); }
		}

		internal bool HasStyle {
			get { return style != null; }
		}
	}

	public class ExcelRowCollection {
		private readonly Dictionary<int, ExcelRow> rows = new Dictionary<int, ExcelRow>();

		public ExcelRow this[int index] {
			get {
				if (index < 0)
					throw new ArgumentOutOfRangeException("index");
				ExcelRow row;
				if (!rows.TryGetValue(index, out row))
					rows.Add(index, row = new ExcelRow(index));
				return row;
			}
		}

		internal IEnumerable<ExcelRow> All {
			get { return rows.Values; }
		}
	}

	public class ExcelRow {
		/// <summary>Excel's default row height, 15 points.</summary>
		internal const int DefaultHeight = 300;
		private int? height;

		internal ExcelRow(int index) {
			Index = index;
		}

		internal int Index { get; private set; }

		/// <summary>Height in twips (1/20 point).</summary>
		public int Height {
			get { return height ?? DefaultHeight; }
			set { height = value; }
		}

		internal bool HasHeight {
			get { return height.HasValue; }
		}
	}

	public class ExcelColumnCollection {
		private readonly ExcelWorksheet sheet;
		private readonly Dictionary<int, ExcelColumn> columns = new Dictionary<int, ExcelColumn>();

		internal ExcelColumnCollection(ExcelWorksheet sheet) {
			this.sheet = sheet;
		}

		public ExcelColumn this[int index] {
			get {
				if (index < 0)
					throw new ArgumentOutOfRangeException("index");
				ExcelColumn column;
				if (!columns.TryGetValue(index, out column))
					columns.Add(index, column = new ExcelColumn(sheet, index));
				return column;
			}
		}

		internal IEnumerable<ExcelColumn> All {
			get { return columns.Values; }
		}
	}

	public class ExcelColumn {
		/// <summary>Excel's default width, 9.140625 characters in 1/256 units.</summary>
		internal const int DefaultWidth = 2340;
		private readonly ExcelWorksheet sheet;
		private int? width;
		private CellStyle style;

		internal ExcelColumn(ExcelWorksheet sheet, int index) {
			this.sheet = sheet;
			Index = index;
		}

		internal int Index { get; private set; }

		/// <summary>Width in 1/256 of a character.</summary>
		public int Width {
			get { return width ?? DefaultWidth; }
			set { width = value; }
		}

		internal bool HasWidth {
			get { return width.HasValue; }
		}

		/// <summary>The column's style, applied to its cells where their own style leaves a property unset.</summary>
		public CellStyle Style {
			get { return style ?? (style = new CellStyle()); }
		}

		internal bool HasStyle {
			get { return style != null; }
		}

		/// <summary>Fits the width to the text of every cell in the column.</summary>
		public void AutoFit() {
			Fit(1d, sheet.Cells.All.Where(c => c.Column == Index));
		}

		/// <summary>Fits the width to the text of the cells in rows first..last, times scale.</summary>
		public void AutoFit(double scaling, ExcelRow firstRow, ExcelRow lastRow) {
			int first = Math.Min(firstRow.Index, lastRow.Index), last = Math.Max(firstRow.Index, lastRow.Index);
			Fit(scaling, sheet.Cells.All.Where(c => c.Column == Index && c.Row >= first && c.Row <= last));
		}

		private void Fit(double scaling, IEnumerable<ExcelCell> cells) {
			double chars = 0;
			foreach (ExcelCell cell in cells) {
				string text = CellText.Display(cell.Value);
				if (text.Length == 0)
					continue;
				bool bold = (cell.HasStyle && cell.Style.Font.IsBold) || (HasStyle && Style.Font.IsBold);
				chars = Math.Max(chars, TextMeasure.WidthInCharacters(text, bold));
			}
			Width = (int)Math.Round(chars * 256 * scaling);
		}
	}

	/// <summary>A rectangular block of cells given by its corners.</summary>
	public class CellRange {
		internal CellRange(int firstRow, int firstColumn, int lastRow, int lastColumn) {
			FirstRowIndex = firstRow;
			FirstColumnIndex = firstColumn;
			LastRowIndex = lastRow;
			LastColumnIndex = lastColumn;
		}

		public int FirstRowIndex { get; private set; }

		public int FirstColumnIndex { get; private set; }

		public int LastRowIndex { get; private set; }

		public int LastColumnIndex { get; private set; }

		/// <summary>The top-left cell's name, e.g. "A1".</summary>
		public string StartPosition {
			get { return CellName.Of(FirstRowIndex, FirstColumnIndex); }
		}

		/// <summary>The bottom-right cell's name, e.g. "F20".</summary>
		public string EndPosition {
			get { return CellName.Of(LastRowIndex, LastColumnIndex); }
		}
	}

	public class WorksheetPrintOptions {
		internal bool? printGridlines;
		internal int? fitWidth;

		public bool PrintGridlines {
			get { return printGridlines ?? false; }
			set { printGridlines = value; }
		}

		/// <summary>Pages across that the sheet is fitted to when printed; 0 leaves the width free.</summary>
		public int FitWorksheetWidthToPages {
			get { return fitWidth ?? 0; }
			set { fitWidth = value; }
		}
	}

	public enum IgnoredErrorTypes {
		NumberStoredAsText = 8
	}

	/// <summary>EPPlus 4.5 has no way to write ignored errors, so they are accepted and not written.</summary>
	public class IgnoredErrorCollection {
		public void Add(string range, IgnoredErrorTypes types) {
		}
	}

	public enum PanesState {
		Frozen
	}

	public enum PanePosition {
		BottomLeft
	}

	/// <summary>Frozen panes: xSplit columns and ySplit rows stay in place.</summary>
	public class WorksheetPanes {
		public WorksheetPanes(PanesState state, double xSplit, double ySplit, string topLeftCell, PanePosition activePane) {
			State = state;
			XSplit = xSplit;
			YSplit = ySplit;
			TopLeftCell = topLeftCell;
			ActivePane = activePane;
		}

		internal PanesState State { get; private set; }
		internal double XSplit { get; private set; }
		internal double YSplit { get; private set; }
		internal string TopLeftCell { get; private set; }
		internal PanePosition ActivePane { get; private set; }

		/// <summary>The first scrolling cell (0-based): the named top-left cell, or the cell after the splits when the name is not a cell name.</summary>
		internal void FirstScrollingCell(out int row, out int column) {
			if (!CellName.TryParse(TopLeftCell, out row, out column)) {
				row = (int)YSplit;
				column = (int)XSplit;
			}
		}
	}

	public class InsertDataTableOptions {
		public bool ColumnHeaders { get; set; }

		public event EventHandler<DataTableCellToExcelCellConvertingEventArgs> DataTableCellToExcelCellConverting;

		internal void OnConverting(object sender, DataTableCellToExcelCellConvertingEventArgs e) {
			var handler = DataTableCellToExcelCellConverting;
			if (handler != null)
				handler(sender, e);
		}
	}

	public class DataTableCellToExcelCellConvertingEventArgs : EventArgs {
		private object excelCellValue;

		internal DataTableCellToExcelCellConvertingEventArgs(DataTable table, int column, object value) {
			DataTable = table;
			DataTableColumnIndex = column;
			DataTableValue = value;
		}

		public DataTable DataTable { get; private set; }

		public int DataTableColumnIndex { get; private set; }

		public object DataTableValue { get; private set; }

		/// <summary>When set, written to the cell instead of DataTableValue.</summary>
		public object ExcelCellValue {
			get { return excelCellValue; }
			set {
				excelCellValue = value;
				IsExcelCellValueSet = true;
			}
		}

		internal bool IsExcelCellValueSet { get; private set; }
	}

	public enum ExcelPictureFormat {
		Png
	}

	public class ExcelPictureCollection {
		private readonly List<ExcelPicture> pictures = new List<ExcelPicture>();

		/// <summary>
		/// Adds the image read from the start of the stream at the named top-left cell (A1 when the text is not a
		/// cell name), sized width x height in the given unit.
		/// </summary>
		public void Add(Stream imageStream, ExcelPictureFormat format, string position, double width, double height, LengthUnit unit) {
			if (imageStream == null)
				throw new ArgumentNullException("imageStream");
			if (imageStream.CanSeek)
				imageStream.Position = 0;
			var copy = new MemoryStream();
			imageStream.CopyTo(copy);
			int row, column;
			if (!CellName.TryParse(position, out row, out column))
				row = column = 0;
			var picture = new ExcelPicture(copy.ToArray(), row, column,
				LengthUnitConverter.Convert(width, unit, LengthUnit.Pixel), LengthUnitConverter.Convert(height, unit, LengthUnit.Pixel));
			pictures.Add(picture);
		}

		internal IEnumerable<ExcelPicture> All {
			get { return pictures; }
		}
	}

	internal class ExcelPicture {
		internal ExcelPicture(byte[] data, int row, int column, double pixelWidth, double pixelHeight) {
			Data = data;
			Row = row;
			Column = column;
			PixelWidth = pixelWidth;
			PixelHeight = pixelHeight;
		}

		internal byte[] Data { get; private set; }
		internal int Row { get; private set; }
		internal int Column { get; private set; }
		internal double PixelWidth { get; private set; }
		internal double PixelHeight { get; private set; }
	}
}
