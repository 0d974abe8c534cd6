/*
 * Creates a new, empty DataTable with three columns: a string column, an int column, then another
 * string column.
 */
using System.Data;

internal static class SchemaFactory
{
    public static DataTable CreateTable()
    {
        return new DataTable()
        {
            Columns =
            {
                StringTable.Get(1064357233),
                { StringTable.Get(1064357524), typeof(int) },
                StringTable.Get(1064357196)
            }
        };
    }
}
