using System.Data;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// Reads a data-set file, a SQLite database, through a query.
/// </summary>
internal static class DataSetReader
{
    /// <summary>
    /// False when the file is missing, does not open or the query fails; table is then null.
    /// </summary>
    public static bool TryReadTable(string path, string query, out DataTable table)
    {
        table = null;
        // Opening a missing file would create an empty database.
        if (!File.Exists(path))
            return false;
        try
        {
            using (var connection = new SQLiteConnection("Data Source=" + path))
            {
                connection.Open();
                var result = new DataTable();
                using (var command = new SQLiteCommand(query, connection))
                using (var reader = command.ExecuteReader())
                    result.Load(reader);
                table = result;
                return true;
            }
        }
        catch
        {
            return false;
        }
    }
}
