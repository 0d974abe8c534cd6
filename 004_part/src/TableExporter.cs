using System.Data;
using System.IO;
using System.Windows.Forms;
using GemBox.Spreadsheet;

internal static class TableFormatter
{
    /// <summary>
    /// Names the table after the caption; the export names its sheet after the table.
    /// </summary>
    public static void Format(DataTable table, string caption)
    {
        table.TableName = caption;
    }
}

/// <summary>
/// Writes tables to a workbook, one sheet each, headed by the column names.
/// </summary>
internal static class TableExporter
{
    /// <summary>
    /// Asks for the file when forceDialog is set or no path is given; false when that dialog is
    /// cancelled. applyDocumentInfo gives the workbook the program as author and the first table's
    /// name as title. A given workbook gets the new sheets beside its own.
    /// </summary>
    public static bool Export(DataTable[] tables, ExportFormat format, string path, bool forceDialog, bool applyDocumentInfo, ExcelFile workbook)
    {
        if (forceDialog || string.IsNullOrWhiteSpace(path))
        {
            using (var dialog = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", FileName = Path.GetFileName(path ?? string.Empty) })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                path = dialog.FileName;
            }
        }
        if (workbook == null)
        {
            workbook = new ExcelFile();
        }
        foreach (var table in tables)
        {
            var name = table.TableName;
            if (string.IsNullOrWhiteSpace(name) || workbook.Worksheets.Contains(name))
            {
                name = "Sheet" + (workbook.Worksheets.Count + 1);
            }
            else if (name.Length > 31)
            {
                // Sheet names hold at most 31 characters.
                name = name.Substring(0, 31);
            }
            workbook.Worksheets.Add(name).InsertDataTable(table, new InsertDataTableOptions { ColumnHeaders = true });
        }
        if (applyDocumentInfo)
        {
            workbook.DocumentProperties.BuiltIn[BuiltInDocumentProperties.Author] = AppUi.GetTitle();
            workbook.DocumentProperties.BuiltIn[BuiltInDocumentProperties.Title] = tables[0].TableName;
        }
        workbook.Save(path, SaveOptions.XlsxDefault);
        return true;
    }
}
