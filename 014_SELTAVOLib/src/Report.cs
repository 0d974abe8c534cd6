using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using GemBox.Spreadsheet;

/// <summary>
/// A report workbook: the first column of its first sheet lists the entry files (their names,
/// relative to the workbook's folder).
/// </summary>
internal sealed class ReportFile
{
    /// <summary>The entry names.</summary>
    public IList<string> EntryNames = new List<string>();

    /// <summary>The folder of the report workbook.</summary>
    public string Folder;

    /// <summary>Reads the report workbook; false (with a warning when showErrors) when it can't be read.</summary>
    public static bool TryLoad(string path, out ReportFile file, bool showErrors)
    {
        file = null;
        ExcelWorksheet sheet;
        try
        {
            sheet = ExcelFile.Load(path).Worksheets[0];
        }
        catch (Exception ex)
        {
            if (showErrors)
                DialogHelper.ShowWarning(ex.Message);
            return false;
        }
        file = new ReportFile { Folder = Path.GetDirectoryName(Path.GetFullPath(path)) };
        CellRange used = sheet.GetUsedCellRange(false);
        for (int row = used.FirstRowIndex; row <= used.LastRowIndex; row++)
        {
            string name = Convert.ToString(sheet.Cells[row, 0].Value);
            if (!string.IsNullOrWhiteSpace(name))
                file.EntryNames.Add(name.Trim());
        }
        return true;
    }
}

internal sealed class ReportEntryInfo
{
    /// <summary>The entry's kind: the number its first sheet is named by (0 when it is not a number).</summary>
    public int Kind;
}

[Flags]
internal enum LoadFlags
{
}

internal enum ReadMode
{
    dmj
}

/// <summary>Name and number type of a number; NumberType indexes LookupTable2.NumberTypeLabels.</summary>
internal sealed class ColumnMap
{
    public string Name;
    public int NumberType;
}

internal sealed class ColumnMapAlt
{
}

internal static class LookupTable2
{
    /// <summary>
    /// Number-type labels: the code implies only "Voice" (CallReportForm.cs:652); the other
    /// labels are not in the repository, so they show their index.
    /// </summary>
    public static string[] NumberTypeLabels = { "Voice", "1", "2", "3" };
}

internal static class ConstantTable
{
    /// <summary>Circle codes and, at the same index, their names; the data is not in the repository.</summary>
    public static string[] CircleCodes = new string[0], CircleNames = new string[0];
}

/// <summary>
/// One entry of a report: a workbook whose first sheet holds the call table under a header row,
/// columns in this order: caller, callee, start time, duration (hh:mm:ss), location, call type,
/// IMEI, circle. An optional second sheet lists numbers with their name and number type (an index
/// of LookupTable2.NumberTypeLabels).
/// </summary>
internal sealed class ReportSource
{
    internal const int Caller = 0, Callee = 1, Start = 2, Duration = 3, Location = 4, CallType = 5, Imei = 6, Circle = 7;

    /// <summary>Display name: the entry's file name without extension.</summary>
    public string DisplayName;

    /// <summary>The call table.</summary>
    public DataTable Calls;

    /// <summary>Number to name and type.</summary>
    public Dictionary<string, ColumnMap> Numbers = new Dictionary<string, ColumnMap>(StringComparer.Ordinal);

    public Dictionary<string, ColumnMapAlt> csv = new Dictionary<string, ColumnMapAlt>(StringComparer.Ordinal);

    /// <summary>IMEI to the name of the number that used it.</summary>
    public Dictionary<string, string> ImeiNames = new Dictionary<string, string>(StringComparer.Ordinal);

    /// <summary>The start-time, caller and callee columns.</summary>
    public DataColumn StartColumn, CallerColumn, CalleeColumn;

    /// <summary>Reads the kind of an entry; false when it can't be read.</summary>
    public static bool TryReadInfo(string path, out ReportEntryInfo info)
    {
        info = null;
        try
        {
            string kind = ExcelFile.Load(path).Worksheets[0].Name;
            int number;
            info = new ReportEntryInfo { Kind = int.TryParse(kind, out number) ? number : 0 };
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>Reads an entry's call table and number list; false when the file or a row can't be read.</summary>
    public static bool TryLoad(string path, out ReportSource source, LoadFlags flags, bool showErrors, ReadMode mode)
    {
        source = null;
        try
        {
            ExcelFile book = ExcelFile.Load(path);
            ExcelWorksheet sheet = book.Worksheets[0];
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(path));
            for (int c = 0; c <= Circle; c++)
                table.Columns.Add(Convert.ToString(sheet.Cells[0, c].Value), c == Start ? typeof(DateTime) : typeof(string));
            CellRange used = sheet.GetUsedCellRange(false);
            for (int row = 1; row <= used.LastRowIndex; row++)
            {
                object[] values = new object[table.Columns.Count];
                for (int c = 0; c < values.Length; c++)
                {
                    object value = sheet.Cells[row, c].Value;
                    values[c] = c != Start ? Convert.ToString(value) : value is double ? DateTime.FromOADate((double)value) : Convert.ToDateTime(value);
                }
                table.Rows.Add(values);
            }
            source = new ReportSource { DisplayName = table.TableName, Calls = table, CallerColumn = table.Columns[Caller], CalleeColumn = table.Columns[Callee], StartColumn = table.Columns[Start] };
            if (book.Worksheets.Count > 1)
            {
                ExcelWorksheet names = book.Worksheets[1];
                for (int row = 0; row <= names.GetUsedCellRange(false).LastRowIndex; row++)
                {
                    string number = Convert.ToString(names.Cells[row, 0].Value);
                    if (number.Length != 0)
                        source.Numbers[number] = new ColumnMap { Name = Convert.ToString(names.Cells[row, 1].Value), NumberType = Convert.ToInt32(names.Cells[row, 2].Value) };
                }
            }
            foreach (DataRow row in table.Rows)
            {
                ColumnMap caller;
                if (source.Numbers.TryGetValue((string)row[Caller], out caller) && !source.ImeiNames.ContainsKey((string)row[Imei]))
                    source.ImeiNames.Add((string)row[Imei], caller.Name);
            }
            return true;
        }
        catch (Exception ex)
        {
            if (showErrors)
                DialogHelper.ShowWarning(ex.Message);
            return false;
        }
    }
}
