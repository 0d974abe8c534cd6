/*
 * Matches table headings against keyword groups that LoadKeywordConfig reads from two config
 * files, and it must succeed before any keyword-based method runs. Headings and keywords are
 * compared only in their NormalizeKey form. Column matching assigns each group to a column, the
 * row test counts how many groups a row hits, and date extraction rewrites the first date-keyword
 * column as two leading columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

internal static class TableColumnHelper
{
    public static readonly string[] HeaderNames = { "LDN", "LDNO", "License Number", "License Expiration", "Expiration Date", "License Exp.", "License Exp", "License Exp Date", "Customer", "Customer Name", "Cust. Name", "Cust Name" };
    private static readonly char[] keywordSeparators = {'|'};
    /// <summary>
    /// Twelve keyword groups, each an array of normalized headings; null until LoadKeywordConfig
    /// runs, and empty if loading failed.
    /// </summary>
    private static string[][] columnKeywords;
    private static string[][] dateColumnKeywords;

    public static bool LoadKeywordConfig()
    {
        var errFormat = StringTable.bzw(1064369216);
        // Loading stops at the first failure, so a bad column file leaves the date keywords
        // unloaded.
        if (!TryLoadKeywords(AppPaths.ColumnKeywordsFile, 12, out columnKeywords))
        {
            ApplicationUi.ShowError(string.Format(errFormat, AppPaths.ColumnKeywordsFile));
            return false;
        }

        if (!TryLoadKeywords(AppPaths.DateColumnKeywordsFile, 1, out dateColumnKeywords))
        {
            ApplicationUi.ShowError(string.Format(errFormat, AppPaths.DateColumnKeywordsFile));
            return false;
        }

        return true;
    }

    public static bool TryLoadKeywords(string filePath, int size, out string[][] values)
    {
        if (File.Exists(filePath))
        {
            try
            {
                // Entries are keyed "0" to size-1 in one section. Any exception while reading them
                // lands in the catch, which returns false with an empty array.
                var document = ConfigFile.Load(filePath);
                var section = document[StringTable.bzw(1064357196)];
                values = new string[size][];
                for (var i = 0; i < size; i++)
                {
                    // For example, "Cust. Name|cust name||LDN" gives CUSTNAME, CUSTNAME and LDN. A
                    // whitespace-only entry survives the split and becomes an empty key.
                    values[i] = section[i.ToString()].StringValue.Split(keywordSeparators, StringSplitOptions.RemoveEmptyEntries).Select(t => NormalizeKey(t)).ToArray();
                }
                return true;
            }
            catch
            {
            }
        }
        values = new string[0][];
        return false;
    }

    public static string NormalizeKey(string value)
    {
        // Keeps only letters and digits, then uppercases, so "License Exp." and "license-exp" both
        // become LICENSEEXP.
        return string.IsNullOrWhiteSpace(value) ? string.Empty : new string(value.Where(char.IsLetterOrDigit).ToArray()).ToUpper();
    }

    public static bool TryExtractDates(DataTable table, int index, out DateTime[] exDateTimes, out bool appendCSV)
    {
        var indexes = new List<int>(4);
        var rows = table.Rows;
        var columns = table.Columns;
        var rowsCount = rows.Count;

        DataColumn column = null;
        var array = new DateTime[4][];
        for (var j = 0; j < columns.Count; j++)
        {
            column = columns[j];
            if (Array.IndexOf(dateColumnKeywords[0], NormalizeKey(column.ColumnName)) != -1)
            {
                var data = new string[rowsCount];
                for (var i = 0; i < rowsCount; i++)
                {
                    // Cells must be strings; a DBNull cell fails this cast.
                    data[i] = ((string)rows[i][column]).Replace('-','/');
                }
                for (var i = 0; i < 4; i++)
                {
                    // Each of the four i values is tried on the whole column, and every one that
                    // succeeds is kept.
                    if (DateParser.TryParseDates(true, true, i, data, out array[i], out _, false))
                    {
                        indexes.Add(i);
                    }
                }
                break;
            }
        }

        if (indexes.Count == 0)
        {
            exDateTimes = null;
            appendCSV = false;
            return false;
        }

        int resultIndex;
        if (indexes.Count == 1)
        {
            resultIndex = indexes[0];
            appendCSV = false;
        }
        else
        {
            // When several parses succeed, the caller's index is preferred and otherwise the
            // first. For example, indexes {1, 3} give 3 for index 3 and give 1 for index 2.
            resultIndex = indexes.Contains(index) ? index : indexes[0];
            appendCSV = true;
        }
        exDateTimes = array[resultIndex];

        var exDateColumn = columns.Add(StringTable.bzw(1064355537));
        var exTimeColumn = columns.Add(StringTable.bzw(1064355556));
        // The two new columns take ordinals 0 and 1 and shift the others right. The source column
        // is removed after they are filled.
        exDateColumn.SetOrdinal(0);
        exTimeColumn.SetOrdinal(1);

        for (var i = 0; i < rowsCount; i++)
        {
            var row = rows[i];
            var exDateTime = exDateTimes[i];
            row[exDateColumn] = exDateTime.ToString(StringTable.bzw(1064354860));
            row[exTimeColumn] = exDateTime.ToString(StringTable.bzw(1064354877));
        }
        columns.Remove(column);
        return true;
    }

    /// <summary>
    /// Returns true once the cells hit three distinct keyword groups; cells in groups 0, 0 and 5
    /// count as two. Each cell claims the first group it fits, and cells must be strings or null.
    /// </summary>
    public static bool HasMonthColumns(DataRow values)
    {
        var visited = new bool[12];
        var array = values.ItemArray;
        var validCount = 0;
        for (int i = 0; i < array.Length; i++)
        {
            var strValue = NormalizeKey((string)array[i]);
            if (strValue == string.Empty)
            {
                continue;
            }

            for (int j = 0; j < 12; j++)
            {
                if (visited[j])
                {
                    continue;
                }

                if (Array.IndexOf(columnKeywords[j], strValue) != -1)
                {
                    validCount++;
                    if (validCount == 3)
                    {
                        return true;
                    }

                    visited[j] = true;
                    break;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 비어 있지 않은 칸이 다섯 개 미만인지 검사한다.
    /// </summary>
    public static bool IsSparseRow(DataRow values)
    {
        var nonEmptyCount = 0;
        foreach (var value in values.ItemArray)
        {
            if (!string.IsNullOrWhiteSpace((string)value))
            {
                nonEmptyCount++;
            }
        }

        return nonEmptyCount < 5;
    }

    public static int MatchColumns(DataTable table, out bool[] contained, out string[] columnNames)
    {
        return MatchColumns(columnKeywords, table, out contained, out columnNames);
    }

    /// <summary>
    /// Returns how many groups were claimed. columnNames holds the original heading of each group's
    /// column, or an empty string for a group with no match.
    /// </summary>
    public static int MatchColumns(string[][] validColumns, DataTable table, out bool[] contained, out string[] columnNames)
    {
        var size = validColumns.Length;
        contained = new bool[size];
        columnNames = new string[size];
        for (var i = 0; i < size; i++)
        {
            columnNames[i] = string.Empty;
        }
        var columns = table.Columns;
        var containedCount = 0;
        for (int i = 0; i < columns.Count; i++)
        {
            var column = columns[i];
            var formattedColumnName = NormalizeKey(column.ColumnName);
            if (formattedColumnName == string.Empty)
            {
                continue;
            }
            for (int j = 0; j < size; j++)
            {
                if (contained[j])
                {
                    continue;
                }

                // A column goes to the first unclaimed group that lists it. If two columns match
                // the same single group, the later column is ignored.
                if (Array.IndexOf(validColumns[j], formattedColumnName) != -1)
                {
                    contained[j] = true;
                    columnNames[j] = column.ColumnName;
                    containedCount++;
                    break;
                }
            }
        }

        return containedCount;
    }
}
