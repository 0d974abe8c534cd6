using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;

internal enum ExportMode {
	Xlsx,
}

/// <summary>
/// Writes tables to a workbook, one sheet each, with a styled and frozen header row.
/// </summary>
internal static class TableExporter {
	static readonly string[] extensions = { ".xlsx" };
	static readonly string[] filters = { "Excel Workbooks (*.xlsx)|*.xlsx" };

	/// <summary>
	/// Asks for the file when showDialog is set or no name is given; false when the dialog is
	/// cancelled or the file can't be written. openOnComplete opens the saved file in its program.
	/// </summary>
	public static bool Export(DataTable[] tables, ExportMode mode, string fileName, bool showDialog, bool openOnComplete, ExcelFile workbook) {
		if (string.IsNullOrWhiteSpace(fileName)) showDialog = true;
		else if (!fileName.EndsWith(extensions[(int)mode], StringComparison.OrdinalIgnoreCase)) fileName += extensions[(int)mode];
		if (showDialog) {
			using (var dialog = new SaveFileDialog() { Filter = filters[(int)mode], FileName = Path.GetFileName(fileName ?? string.Empty), InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(fileName ?? ".")) }) {
				if (dialog.ShowDialog() != DialogResult.OK) return false;
				fileName = dialog.FileName;
			}
		}
		if (workbook == null) workbook = new ExcelFile();
		var header = new CellStyle() {
			HorizontalAlignment = HorizontalAlignmentStyle.Center,
			VerticalAlignment = VerticalAlignmentStyle.Top,
			Font = { Color = Color.Black, Weight = ExcelFont.BoldWeight },
		};
		header.FillPattern.SetSolid(Color.Yellow);
		header.Borders.SetBorders(MultipleBorders.Outside, Color.Black, LineStyle.Thin);
		foreach (var table in tables) {
			var name = table.TableName;
			if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name)) name = "Sheet" + (workbook.Worksheets.Count + 1);
			else if (name.Length > 31) name = name.Substring(0, 31);
			var sheet = workbook.Worksheets.Add(name);
			var rows = sheet.InsertDataTable(table, new InsertDataTableOptions() { ColumnHeaders = true });
			var last = sheet.Rows[Math.Min(rows, 32) - 1];
			for (var i = 0; i < table.Columns.Count; i++) {
				sheet.Columns[i].AutoFit(1, sheet.Rows[0], last);
				if (sheet.Columns[i].Width < 1024) sheet.Columns[i].Width = 1024;
				sheet.Cells[0, i].Style = header;
			}
			sheet.Panes = new WorksheetPanes(PanesState.Frozen, 0, 1, "A2", PanePosition.BottomLeft);
		}
		try {
			workbook.Save(fileName, SaveOptions.XlsxDefault);
		} catch {
			return false;
		}
		if (openOnComplete) try { Process.Start(fileName); } catch (Exception) { }
		return true;
	}
}
