using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// Caches locations and counts read from a local database table, keyed by id.
/// </summary>
//*****************************************************************************

internal static class LookupCache
{
    public static Dictionary<Int32, LocationKind> Entries;

    public static Dictionary<Int32, Int32> Counts;

    static LookupCache()
    {
        // The static constructor runs once per process; if the query fails both maps stay empty
        // rather than null, so lookups simply find nothing.
        if (!SqliteHelper.TryQueryFile(AppPaths.LocationCountsFile,
            StringTable.bzw(1064357196), LoadRows))
        {
            Entries = new Dictionary<Int32, LocationKind>(0);
            Counts = new Dictionary<Int32, Int32>(0);
        }
    }

    internal static void LoadRows(DataTable dataTable)
    {
        DataRowCollection dataRowCollection = dataTable.Rows;
        // Both maps are sized to the row count and replaced together so their keys always match.
        Entries = new Dictionary<Int32, LocationKind>(dataRowCollection.Count);
        Counts = new Dictionary<Int32, Int32>(dataRowCollection.Count);

        // Each row must hold four integer columns (id, two location parts, count); a duplicate id
        // throws from Add and stops loading mid-table.
        for (Int32 i = 0; i < dataRowCollection.Count; i++)
        {
            DataRow dataRow = dataRowCollection[ i ];

            Int32 id = (Int32)dataRow[0];

            Entries.Add(id, LocationKind.Create((Int32)dataRow[1],
                (Int32)dataRow[2]));

            Counts.Add(id, (Int32)dataRow[3]);
        }
    }
}
