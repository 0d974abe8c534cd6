using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;

internal enum ExportFormat {
	/// <summary>An Excel workbook (.xlsx), which holds several sheets.</summary>
	DB2012_Standard
}

/// <summary>
/// Writes tables to a workbook through GemBox, one worksheet per table with the column names in
/// its first row.
/// </summary>
internal static class WorkbookWriter {
	/// <summary>
	/// The worksheet is named after the table's sheet-name property, else after the table; a blank
	/// or taken name becomes "Sheet" and the sheet's number, a longer one is cut to 31 characters.
	/// With promptUser (or no path) a save dialog asks for the file, starting at path. The
	/// extension is added when missing. Returns false when the dialog is cancelled or the file
	/// cannot be written (then a warning says why). Both callers pass openAfter false; it opens nothing.
	/// </summary>
	public static bool Save(DataTable[] tables, ExportFormat format, string path, bool promptUser, bool openAfter, ExcelFile workbook) {
		const string extension = ".xlsx";
		if (string.IsNullOrWhiteSpace(path))
			promptUser = true;
		else if (!path.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
			path += extension;
		if (promptUser) {
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.Filter = "Excel Workbooks (*.xlsx)|*.xlsx";
				dialog.FileName = Path.GetFileName(path);
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				path = dialog.FileName;
			}
		}
		if (workbook == null)
			workbook = new ExcelFile();
		string sheetNameKey = StringLookup.cls(-769640020);
		foreach (DataTable table in tables) {
			string name = table.ExtendedProperties.ContainsKey(sheetNameKey) ? (string)table.ExtendedProperties[sheetNameKey] : table.TableName;
			if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name))
				name = "Sheet" + (workbook.Worksheets.Count + 1);
			else if (name.Length > 31)
				name = name.Substring(0, 31);
			workbook.Worksheets.Add(name).InsertDataTable(table, new InsertDataTableOptions { ColumnHeaders = true });
		}
		try {
			workbook.Save(path);
		} catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) {
			StatusNotifier.ShowWarning(ex.Message);
			return false;
		}
		return true;
	}
}
