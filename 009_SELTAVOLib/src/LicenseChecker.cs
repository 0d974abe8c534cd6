using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// Start-up licence check and the SQLite table reader of the lookup tables (the reader as 012's
/// SqliteHelper.TryQueryFile).
/// </summary>
internal static class LicenseChecker
{
    /// <summary>
    /// The licence and its rule are not in the repository, so the check refuses: no key, file, date
    /// or setting lets it pass, and the main window closes.
    /// </summary>
    public static bool Check()
    {
        return false;
    }

    /// <summary>
    /// Runs the query on the SQLite file and hands the result to load; a missing file or any
    /// failure gives false.
    /// </summary>
    public static bool TryReadTable(string path, string query, Action<DataTable> load)
    {
        if (!File.Exists(path))
        {
            return false;
        }
        DataTable table = new DataTable();
        try
        {
            using (SQLiteConnection connection = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = path }.ToString()))
            using (SQLiteCommand command = new SQLiteCommand(query, connection))
            {
                connection.Open();
                table.Load(command.ExecuteReader());
            }
        }
        catch
        {
            return false;
        }
        using (table)
        {
            load(table);
        }
        return true;
    }

    public static bool TryLoadTable(string path, string query, Action<DataTable> load)
    {
        return TryReadTable(path, query, load);
    }
}
