using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

/// <summary>
/// Reads SQLite query results and CSV files into tables. Every method returns false, and never
/// throws, when the file cannot be read.
/// </summary>
internal static class TableLoader
{
    public static bool TryFetch(string path, string query, out DataTable table)
    {
        table = null;
        if (!File.Exists(path))
            return false;
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path }.ToString()))
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                connection.Open();
                table = new DataTable();
                table.Load(command.ExecuteReader());
                return true;
            }
        }
        catch (SQLiteException)
        {
            table = null;
            return false;
        }
    }

    /// <summary>
    /// Hands the query's result to load; false when it cannot be read.
    /// </summary>
    public static bool TryLoad(string path, string query, Action<DataTable> load)
    {
        if (!TryFetch(path, query, out DataTable table))
            return false;
        using (table)
            load(table);
        return true;
    }

    /// <summary>
    /// Reads a delimited text file (any of DelimiterSettings.separators) into a table of string
    /// cells named tableName; the first line names the columns.
    /// </summary>
    public static bool FunctionCsvToTable(string csvPath, string tableName, out DataTable table)
    {
        table = null;
        string[] lines;
        try
        {
            lines = File.ReadAllLines(csvPath).Where(line => line.Length != 0).ToArray();
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
        {
            return false;
        }
        if (lines.Length == 0)
            return false;
        table = new DataTable(tableName);
        foreach (string name in lines[0].Split(DelimiterSettings.separators))
            table.Columns.Add(name);
        foreach (string line in lines.Skip(1))
        {
            string[] cells = line.Split(DelimiterSettings.separators);
            object[] values = new object[table.Columns.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = i < cells.Length ? cells[i] : string.Empty;
            table.Rows.Add(values);
        }
        return true;
    }
}
