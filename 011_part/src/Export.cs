using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls.UI;

/// <summary>The spreadsheet formats, numbered as the exporter's extension and filter lists.</summary>
internal enum ExportFormat
{
    Csv = 0,
    Html = 1,
    Ods = 2,
    Pdf = 3,
    Xls = 4,
    Xlsx = 5,
    Xps = 6
}

internal static class ExcelExporter
{
    private static readonly string[] extensions = { ".csv", ".html", ".ods", ".pdf", ".xls", ".xlsx", ".xps" };
    private static readonly string[] filters = { "CSV files (*.csv)|*.csv", "HTML files (*.html)|*.html", "ODS files (*.ods)|*.ods", "PDF files (*.pdf)|*.pdf", "Excel 97-2003 workbooks (*.xls)|*.xls", "Excel workbooks (*.xlsx)|*.xlsx", "XPS files (*.xps)|*.xps" };

    /// <summary>
    /// Adds one sheet per table (headed by the column names) to the workbook, or to a new one, and
    /// saves it at fileName with the format's extension. showDialog asks for the path first, starting
    /// at fileName; false when it is cancelled. applyProperties gives the workbook the first table's
    /// name as title.
    /// </summary>
    public static bool Export(IList<DataTable> tables, ExportFormat format, string fileName, bool showDialog, bool applyProperties, ExcelFile workbook)
    {
        string extension = extensions[(int)format];
        if (!fileName.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
        {
            fileName += extension;
        }
        if (showDialog)
        {
            using (SaveFileDialog dialog = new SaveFileDialog() { Filter = filters[(int)format], FileName = Path.GetFileName(fileName), InitialDirectory = Path.GetDirectoryName(fileName) })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                fileName = dialog.FileName;
            }
        }
        workbook = workbook ?? new ExcelFile();
        foreach (DataTable table in tables)
        {
            string name = table.TableName;
            if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name))
            {
                name = "Sheet" + (workbook.Worksheets.Count + 1);
            }
            workbook.Worksheets.Add(name.Length > 31 ? name.Substring(0, 31) : name).InsertDataTable(table, new InsertDataTableOptions() { ColumnHeaders = true });
        }
        if (applyProperties)
        {
            workbook.DocumentProperties.BuiltIn[BuiltInDocumentProperties.Title] = tables[0].TableName;
        }
        workbook.Save(fileName);
        return true;
    }
}

/// <summary>
/// Exports the tables into the batch's folder (Source), as one workbook under a name (the batch's
/// Target by default) or one workbook per table named after it, then runs the follow-up action.
/// </summary>
internal sealed class ExportForm : RadForm
{
    private readonly ImportBatch batch;
    private readonly Action afterExport;
    private readonly RadTextBox nameTextBox = new RadTextBox() { Dock = DockStyle.Top };
    private readonly RadCheckBox perTableCheckBox = new RadCheckBox() { Dock = DockStyle.Top };
    private readonly RadButton okButton = new RadButton() { Dock = DockStyle.Bottom };

    public ExportForm(ImportBatch batch, Action afterExport)
    {
        this.batch = batch;
        this.afterExport = afterExport;
        Text = batch.Title;
        nameTextBox.Text = batch.Target;
        ClientSize = new System.Drawing.Size(300, 100);
        StartPosition = FormStartPosition.CenterParent;
        Controls.AddRange(new Control[] { okButton, perTableCheckBox, nameTextBox });
        okButton.Click += (sender, e) => Export();
    }

    private void Export()
    {
        if (perTableCheckBox.Checked)
        {
            foreach (DataTable table in batch.Tables)
            {
                ExcelExporter.Export(new[] { table }, ExportFormat.Xlsx, Path.Combine(batch.Source, table.TableName), false, true, null);
            }
        }
        else
        {
            ExcelExporter.Export(batch.Tables, ExportFormat.Xlsx, Path.Combine(batch.Source, nameTextBox.Text), false, true, null);
        }
        afterExport?.Invoke();
        DialogResult = DialogResult.OK;
    }
}
