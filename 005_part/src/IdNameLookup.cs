/*
 * Fills a process-wide id-to-name dictionary once, from a table in the names database, on first
 * access to IdNameLookup.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class IdNameLookup
{
	public static Dictionary<long, string> IdToName;

    static IdNameLookup() {
        // When loading reports failure, an empty dictionary is used so lookups never meet a null
        // map.
        if (!DataLoader.TryLoad(AppPaths.NamesDatabase, StringDecoder.byz(-171349788), LoadIdNames))
        {
            IdToName = new Dictionary<long, string>(0);
        }
    }


    internal static void LoadIdNames(DataTable table)
	{
		DataRowCollection rows = table.Rows;
		DataColumn idColumn = table.Columns[StringDecoder.byz(-171356122)];
		DataColumn nameColumn = table.Columns[StringDecoder.byz(-171357096)];
		IdToName = new Dictionary<long, string>(rows.Count);
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow row = rows[i];
			// Dictionary.Add throws on a duplicate id. The casts require an Int64 id column and
			// throw on DBNull.
			IdToName.Add((long)row[idColumn], (string)row[nameColumn]);
		}
	}
}
