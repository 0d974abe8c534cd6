using System;
using System.Data;
using System.Data.OleDb;

internal static class LicenseChecker
{
    /// <summary>
    /// The licence check at start-up. No licence data ships with the tool, so it refuses and the
    /// main window closes.
    /// </summary>
    public static bool CheckLicense()
    {
        return false;
    }

    /// <summary>
    /// Reads a whole table of an Access file and hands it to onLoaded; false on any error (a
    /// missing file, or no Access engine on this machine).
    /// </summary>
    public static bool TryReadTable(string dbPath, string tableOrQuery, Action<DataTable> onLoaded)
    {
        try
        {
            using (var adapter = new OleDbDataAdapter("SELECT * FROM [" + tableOrQuery + "]", "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + dbPath))
            {
                var table = new DataTable(tableOrQuery);
                adapter.Fill(table);
                onLoaded(table);
            }
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
