using System;
using System.Collections.Generic;
using System.Data;
using GemBox.Spreadsheet;

internal static class TableHelper
{
    public static IEnumerable<DataRow> GetRows(DataTable table)
    {
        return table.AsEnumerable();
    }

    /// <summary>Names the sheet the table is exported to.</summary>
    public static void SetSheetName(DataTable table, string name)
    {
        table.ExtendedProperties[KnwnExternalExcelProps.sheetName] = name;
    }
}

internal static class ColumnHelper
{
    internal const string HiddenKey = "Hidden";

    /// <summary>Marks count columns from start (as many as there are) to be hidden in the grid.</summary>
    public static void MarkHidden(DataColumnCollection columns, int start, int count)
    {
        for (int i = start; i < start + count && i < columns.Count; i++)
            columns[i].ExtendedProperties[HiddenKey] = true;
    }
}

/// <summary>Export formats of date columns, kept in the columns' extended properties.</summary>
internal static class ColumnHelpers
{
    private const string DateTimeStampKey = "DateTimeStamp", TimeOnlyKey = "TimeOnly";

    public static void MarkDateTimeStampColumn(DataColumn column)
    {
        column.ExtendedProperties[DateTimeStampKey] = true;
    }

    public static void MarkTimeOnlyColumn(DataColumn column)
    {
        column.ExtendedProperties[TimeOnlyKey] = true;
    }

    public static bool IsDateTimeStampColumn(DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(DateTimeStampKey);
    }

    public static bool IsTimeOnlyColumn(DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(TimeOnlyKey);
    }

    public static bool IsDurationColumn(DataColumn column)
    {
        return column.DataType == typeof(TimeSpan);
    }

    /// <summary>A text column with a MaxLength gets a fixed width of that many characters (1/256 units).</summary>
    public static bool TryGetExcelColumnWidth(DataColumn column, out int width)
    {
        width = column.MaxLength > 0 ? column.MaxLength * 256 : 0;
        return width > 0;
    }
}

internal static class KnwnColNames
{
    public static string seltavoStartTime = "Start Time", seltavoEndTime = "End Time";
}

internal static class KnwnExternalExcelProps
{
    public static string sheetName = "SheetName", sheetNameAlt = "TableName";
}

internal static class Utilities
{
    public static string StandardDateTimeStampExport = "dd-MM-yyyy HH:mm:ss", StandardTimeFormat = "HH:mm:ss";
}

internal static class DateFormatter
{
    /// <summary>A time stamp usable in a file name.</summary>
    public static string FileNameStamp(DateTime time)
    {
        return time.ToString("yyyyMMdd_HHmmss");
    }
}

/// <summary>A key and its count.</summary>
internal sealed class KeyCount<TKey, TCount>
{
    private readonly TKey key;
    private readonly TCount count;

    public KeyCount(TKey key, TCount count)
    {
        this.key = key;
        this.count = count;
    }

    public TCount GetCount()
    {
        return count;
    }

    public TKey GetKey()
    {
        return key;
    }
}

/// <summary>The order is fixed: ExcelExporter indexes its extension and filter arrays by the value.</summary>
internal enum ExportFormat
{
    CSV,
    HTML,
    HTMLX,
    PDF,
    XLS,
    XLSX,
    XPS
}

internal static class ExcelWorkbookSetup
{
    /// <summary>
    /// Called before the workbook is saved; it does nothing, as the saved file is offered to its
    /// associated program by ExcelExporter.PromptOpenFile.
    /// </summary>
    public static void OpenInSelfApp(ExcelFile workbook)
    {
    }
}
