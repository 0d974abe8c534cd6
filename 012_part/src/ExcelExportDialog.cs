using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The spreadsheet file formats, numbered as the exporter's extension and filter lists; the export
/// options form's names stand for the same formats.
/// </summary>
internal enum ExportFormat {
	Csv = 0,
	Html = 1,
	Ods = 2,
	Pdf = 3,
	Xls = 4,
	Xlsx = 5,
	Xps = 6,
	Approval = Xlsx,
	Event = Xls,
	EquipName = Csv,
	EquipName2 = Ods,
	ItemCode = Html,
	MaterialDescription = Pdf,
	ItemDescription = Xps
}

/// <summary>
/// Exports a batch's tables into its folder, as one workbook under a file name (the batch's default)
/// or one workbook per table, then runs the follow-up action.
/// </summary>
internal sealed class ExcelExportDialog : RadForm {
	private readonly ImportBatch batch;
	private readonly Action afterExport;
	private readonly RadTextBox nameTextBox = new RadTextBox() { Dock = DockStyle.Top };
	private readonly RadCheckBox perTableCheckBox = new RadCheckBox() { Dock = DockStyle.Top };
	private readonly RadButton okButton = new RadButton() { Dock = DockStyle.Bottom };

	public ExcelExportDialog(ImportBatch batch, Action afterExport) {
		this.batch = batch;
		this.afterExport = afterExport;
		Text = batch.Title;
		nameTextBox.Text = batch.Target;
		Controls.AddRange(new Control[] { okButton, perTableCheckBox, nameTextBox });
		okButton.Click += (s, e) => Export();
	}

	/// <summary>
	/// Writes the workbooks; the dialog closes with OK only when every one was written.
	/// </summary>
	private void Export() {
		bool written = true;
		if (perTableCheckBox.Checked) {
			foreach (DataTable table in batch.Tables)
				written &= SpreadsheetExporter.ExportTables(new[] { table }, ExportFormat.Xlsx, Path.Combine(batch.Source, table.TableName), false, true, null);
		} else {
			written = SpreadsheetExporter.ExportTables(batch.Tables, ExportFormat.Xlsx, Path.Combine(batch.Source, nameTextBox.Text), false, true, null);
		}
		if (!written) return;
		afterExport?.Invoke();
		DialogResult = DialogResult.OK;
	}
}
