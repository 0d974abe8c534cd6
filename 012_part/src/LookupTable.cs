/*
 * Loads an integer-keyed table of name pairs once, in the static constructor, by running a query
 * file against the reports database with LoadTable as the result callback. If the query fails,
 * Table is set to an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;

// Loads the lookup table from the reports database.
static class LookupTable
{
    public static Dictionary<int, NamePair> Table;

    static LookupTable()
    {
        bool success = SqliteHelper.TryQueryFile(AppPaths.ReportsDetailFile, "FIPS International Dialing Codes 95-3, Minus Carriage Return and Linefeed 2.sql", LoadTable);

        if (!success)
            Table = new Dictionary<int, NamePair>(0);
    }

    internal static void LoadTable(DataTable result)
    {
        var values = result.Rows;
        Table = new Dictionary<int, NamePair>(values.Count);

        for (int i = 0; i < values.Count; i++)
        {
            var row = values[i];
            // Column 0 must hold an int and columns 1 and 2 must hold strings. A repeated key
            // makes Add throw.
            Table.Add((int)row[0], new NamePair((string)row[1], (string)row[2]));
        }
    }
}
