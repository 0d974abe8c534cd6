using System;
using System.Data;
using System.Data.SQLite;

internal static class ConnectionFactory
{
    /// <summary>
    /// Start-up check: SQLite must load and report its version, or the main window closes.
    /// </summary>
    public static bool EnsureDatabase()
    {
        string version;
        try
        {
            version = SQLiteConnection.SQLiteVersion;
        }
        catch (Exception ex)
        {
            AppUi.ShowError(ex.Message);
            return false;
        }
        return !string.IsNullOrEmpty(version);
    }

    /// <summary>
    /// Sync and journal are off: the files are only read.
    /// </summary>
    public static string BuildConnectionString(string path)
    {
        var builder = new SQLiteConnectionStringBuilder { DataSource = path, SyncMode = SynchronizationModes.Off, JournalMode = SQLiteJournalModeEnum.Off };
        return builder.ToString();
    }

    public static string GetConnectionString(string path)
    {
        return BuildConnectionString(path);
    }

    /// <summary>
    /// Reads a whole table by its bare name; false with a null table when it cannot be read.
    /// </summary>
    public static bool TryLoadTable(SQLiteConnection connection, string tableName, out DataTable table)
    {
        try
        {
            table = new DataTable(tableName);
            using (var command = new SQLiteCommand("SELECT * FROM \"" + tableName.Replace("\"", "\"\"") + "\"", connection))
            using (var reader = command.ExecuteReader())
            {
                table.Load(reader);
            }
            return true;
        }
        catch (SQLiteException)
        {
            table = null;
            return false;
        }
    }
}
