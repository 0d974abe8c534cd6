using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;

internal enum ExportFormat {
	Xlsx,
}

/// <summary>
/// Writes tables to a workbook file, one sheet each, headed by the column names.
/// </summary>
internal static class TableExporter {
	/// <summary>
	/// Saves an .xlsx workbook (the one caller passes Xlsx); the extension is added to the name
	/// when missing. Asks for the file when promptUser is set or no name is given; false when the
	/// dialog is cancelled or when the file can't be written. openOnComplete opens the saved file
	/// in its program.
	/// </summary>
	public static bool export(DataTable[] tables, ExportFormat format, string fileName, bool promptUser, bool openOnComplete, ExcelFile workbook) {
		const string extension = ".xlsx";
		if (string.IsNullOrWhiteSpace(fileName)) promptUser = true;
		else if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase)) fileName += extension;
		if (promptUser) {
			using (SaveFileDialog dialog = new SaveFileDialog() { Filter = format + " (*" + extension + ")|*" + extension, FileName = Path.GetFileName(fileName ?? string.Empty) }) {
				if (dialog.ShowDialog() != DialogResult.OK) return false;
				fileName = dialog.FileName;
			}
		}
		if (workbook == null) workbook = new ExcelFile();
		foreach (DataTable table in tables) {
			string name = table.TableName;
			if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name)) name = "Sheet" + (workbook.Worksheets.Count + 1);
			else if (name.Length > 31) name = name.Substring(0, 31);
			ExcelWorksheet sheet = workbook.Worksheets.Add(name);
			sheet.InsertDataTable(table, new InsertDataTableOptions() { ColumnHeaders = true });
		}
		try {
			workbook.Save(fileName, SaveOptions.XlsxDefault);
		} catch (Exception x) when (x is IOException || x is UnauthorizedAccessException) {
			UserMessages.feedbackError(x.Message);
			return false;
		}
		if (openOnComplete) {
			try {
				Process.Start(fileName);
			} catch (Exception) {
			}
		}
		return true;
	}
}
