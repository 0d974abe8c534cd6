using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls.UI;

/// <summary>
/// Export of result tables to targetPath: the user picks the format, OK writes one sheet per
/// table, named by the table, with a header row (model: 012's ExportOptionsForm with 014's
/// ExcelExporter). The format's extension is added unless the path ends with it.
/// </summary>
internal sealed class ExportForm : RadForm {
	private readonly string targetPath;
	private readonly DataTable[] tables;
	private readonly RadRadioButton xlsxOption = new RadRadioButton() { Text = "Excel workbook (*.xlsx)", IsChecked = true };
	private readonly RadRadioButton csvOption = new RadRadioButton() { Text = "CSV (*.csv)" };

	public ExportForm(string targetPath, DataTable[] tables) {
		this.targetPath = targetPath;
		this.tables = tables;
		Text = "Export";
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		StartPosition = FormStartPosition.CenterScreen;
		ShowInTaskbar = false;
		ClientSize = new Size(520, 130);
		var okButton = new RadButton() { Text = "OK" };
		var cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };
		Controls.Add(new RadLabel() { Text = targetPath, UseMnemonic = false, Location = new Point(12, 12) });
		xlsxOption.SetBounds(12, 40, 240, 18);
		csvOption.SetBounds(12, 64, 240, 18);
		okButton.SetBounds(380, 96, 60, 24);
		cancelButton.SetBounds(448, 96, 60, 24);
		okButton.Click += OkClick;
		Controls.AddRange(new Control[] { xlsxOption, csvOption, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	private void OkClick(object sender, EventArgs e) {
		bool csv = csvOption.IsChecked;
		string extension = csv ? ".csv" : ".xlsx";
		string path = targetPath.EndsWith(extension, StringComparison.OrdinalIgnoreCase) ? targetPath : targetPath + extension;
		try {
			var workbook = new ExcelFile();
			foreach (DataTable table in tables) {
				string name = table.TableName;
				if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name))
					name = "Sheet" + (workbook.Worksheets.Count + 1);
				ExcelWorksheet sheet = workbook.Worksheets.Add(name.Length > 31 ? name.Substring(0, 31) : name);
				sheet.InsertDataTable(table, new InsertDataTableOptions() { ColumnHeaders = true });
			}
			workbook.Save(path, csv ? SaveOptions.CsvDefault : SaveOptions.XlsxDefault);
		} catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is NotSupportedException || ex is ArgumentException) {
			Notifier.ShowErrorMessage(ex.Message);
			return;
		}
		DialogResult = DialogResult.OK;
	}
}
