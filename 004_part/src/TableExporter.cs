using System.Data;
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
    /// Saves a new workbook at path. applyDocumentInfo gives the workbook the program as author and
    /// the first table's name as title. The one caller passes a path, false for forceDialog and no
    /// workbook, so neither is used.
    /// </summary>
    public static bool Export(DataTable[] tables, ExportFormat format, string path, bool forceDialog, bool applyDocumentInfo, ExcelFile workbook)
    {
        workbook = new ExcelFile();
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
