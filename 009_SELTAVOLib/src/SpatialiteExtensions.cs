/*
 * Turns on extension loading for an SQLite connection, then loads one extension by the file and
 * entry-point names taken from Strings.Get.
 */
using System.Data.SQLite;

internal static class SpatialiteExtensions
{
    public static void EnableSpatialite(this SQLiteConnection sql_cnxn)
    {
        sql_cnxn.EnableExtensions(enable: true);
        sql_cnxn.LoadExtension(Strings.Get(1739837797), Strings.Get(1739837822));
    }
}
