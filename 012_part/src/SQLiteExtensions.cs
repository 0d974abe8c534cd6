using System.Data.SQLite;

/// <summary>
/// An extension class to SQLite connections.
/// </summary>
//*****************************************************************************

internal static class SQLiteExtensions
{
    public static void
    LoadExtensions(this SQLiteConnection connection)
    {
        // Extensions must be enabled on the connection before one can be loaded.
        connection.EnableExtensions(true);
        connection.LoadExtension(StringTable.bzw(1064354191),
            StringTable.bzw(1064354212));
    }
}
