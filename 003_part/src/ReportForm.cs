using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls.UI;

/// <summary>
/// Shows the first result table under a title and saves all of them as a workbook, one sheet per
/// table.
/// </summary>
internal sealed class ReportForm : RadForm
{
	readonly DataTable[] tables;

	public ReportForm(string title, DataTable[] tables)
	{
		this.tables = tables;
		Text = title;
		StartPosition = FormStartPosition.CenterParent;
		ClientSize = new Size(800, 500);
		var grid = new RadGridView() { Dock = DockStyle.Fill, ReadOnly = true, AllowAddNewRow = false, DataSource = tables.Length > 0 ? tables[0] : null };
		var buttons = new Panel() { Dock = DockStyle.Bottom, Height = 40 };
		var saveButton = new RadButton() { Text = "Save..." };
		saveButton.SetBounds(12, 8, 90, 24);
		saveButton.Click += SaveButton_Click;
		var closeButton = new RadButton() { Text = "Close", DialogResult = DialogResult.Cancel };
		closeButton.SetBounds(110, 8, 90, 24);
		buttons.Controls.Add(saveButton);
		buttons.Controls.Add(closeButton);
		Controls.Add(grid);
		Controls.Add(buttons);
		CancelButton = closeButton;
	}

	void SaveButton_Click(object sender, EventArgs e)
	{
		using (var dialog = new SaveFileDialog() { Filter = "Excel workbook (*.xlsx)|*.xlsx", FileName = Text + ".xlsx" })
		{
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			try
			{
				Save(dialog.FileName);
			}
			catch (Exception ex)
			{
				MessageNotifier.ShowError(ex.Message);
			}
		}
	}

	/// <summary>
	/// Writes each table with a header row on a sheet named after the table, or "Sheet" and its
	/// number when the table has no name.
	/// </summary>
	internal void Save(string path)
	{
		var file = new ExcelFile();
		for (int i = 0; i < tables.Length; i++)
		{
			string name = string.IsNullOrEmpty(tables[i].TableName) ? "Sheet" + (i + 1) : tables[i].TableName;
			file.Worksheets.Add(name).InsertDataTable(tables[i], new InsertDataTableOptions() { ColumnHeaders = true });
		}
		file.Save(path);
	}
}
