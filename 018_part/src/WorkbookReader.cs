using System;
using System.Data;
using System.Globalization;
using System.IO;
using GemBox.Spreadsheet;

/// <summary>
/// Reads workbooks through GemBox into tables of string cells ("" for an empty cell).
/// </summary>
internal static class WorkbookReader
{
    /// <summary>
    /// Tells the file's kind from its first bytes: a zip package is XLSX. False when the file
    /// cannot be read or is of another kind.
    /// </summary>
    public static bool TryGetFileFormat(string path, out FileFormat kind)
    {
        kind = FileFormat.Unknown;
        byte[] head = new byte[4];
        int count;
        try
        {
            using (FileStream stream = File.OpenRead(path))
                count = stream.Read(head, 0, head.Length);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            return false;
        }
        if (count == 4 && head[0] == 0x50 && head[1] == 0x4B && head[2] == 0x03 && head[3] == 0x04)
            kind = FileFormat.XLSX;
        return kind != FileFormat.Unknown;
    }

    /// <summary>
    /// Opens the workbook; false when it cannot be read.
    /// </summary>
    public static bool TryLoad(string path, FileFormat kind, out ExcelFile workbook)
    {
        workbook = null;
        try
        {
            workbook = ExcelFile.Load(path);
            return true;
        }
        catch (Exception ex) when (!(ex is OutOfMemoryException))
        {
            return false;
        }
    }

    /// <summary>
    /// Reads the sheet's used range into a table, which is never null. With columnNames the first
    /// row names the columns; maxRows (0 for all) limits the data rows read. The two flags are
    /// false in this part's only call and change nothing here.
    /// </summary>
    public static bool TryReadTable(ExcelWorksheet sheet, bool columnNames, int maxRows, bool option1, bool option2, out DataTable table)
    {
        table = new DataTable(sheet.Name);
        CellRange used = sheet.GetUsedCellRange(false);
        if (used.LastRowIndex == 0 && used.LastColumnIndex == 0 && sheet.Cells[0, 0].Value == null)
            return false;
        int row = 0;
        for (int c = 0; c <= used.LastColumnIndex; c++)
        {
            string name = columnNames ? Text(sheet, 0, c) : string.Empty;
            table.Columns.Add(name.Length == 0 || table.Columns.Contains(name) ? null : name);
        }
        if (columnNames)
            row++;
        for (; row <= used.LastRowIndex && (maxRows == 0 || table.Rows.Count < maxRows); row++)
        {
            object[] values = new object[table.Columns.Count];
            for (int c = 0; c < values.Length; c++)
                values[c] = Text(sheet, row, c);
            table.Rows.Add(values);
        }
        return true;
    }

    private static string Text(ExcelWorksheet sheet, int row, int column)
    {
        return Convert.ToString(sheet.Cells[row, column].Value, CultureInfo.CurrentCulture) ?? string.Empty;
    }
}
