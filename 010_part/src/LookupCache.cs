/*
 * Loads a SQLite table into two dictionaries keyed by column 0: Entries pairs columns 1 and 2, and
 * Values holds column 3. The static constructor runs on first use and passes LoadTable to
 * SqliteHelper.TryLoad; when that returns false, both dictionaries are set to empty.
 */
using System.Collections.Generic;

internal static class LookupCache
{
    public static Dictionary<int, NumberPair> Entries;
    public static Dictionary<int, int> Values;

    static LookupCache()
    {
        if (!SqliteHelper.TryLoad(CatalogSource.LookupPath, ResourceText.csz(1263264171), LoadTable))
        {
            Entries = new Dictionary<int, NumberPair>(0);
            Values = new Dictionary<int, int>(0);
        }
    }

    internal static void LoadTable(System.Data.DataTable table)
    {
        var rows = table.Rows;
        Entries = new Dictionary<int, NumberPair>(rows.Count);
        Values = new Dictionary<int, int>(rows.Count);
        for (var index = 0; index < rows.Count; ++index)
        {
            var dataRow = rows[index];
            var num = (int)dataRow[0];
            Entries.Add(num, NumberPair.Create((int)dataRow[1], (int)dataRow[2]));
            // A repeated key in column 0 makes Add throw, and each cast fails unless the cell
            // holds a boxed int.
            Values.Add(num, (int)dataRow[3]);
        }
    }
}
