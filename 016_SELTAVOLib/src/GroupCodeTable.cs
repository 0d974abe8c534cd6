/*
 * Builds a static table that maps integer group codes to LocationKey values. The static
 * constructor loads it once through DataLoader, with LoadGroups as the callback, and sets it empty
 * if loading fails. It reads the same three columns as CodeTable but stores the raw codes without
 * ResolveCode.
 */
using System;
using System.Collections.Generic;
using System.Data;

static class GroupCodeTable
{
    public static Dictionary<int, LocationKey> GroupEntries;

    static GroupCodeTable()
    {
        if (!DataLoader.TryLoadTable(DataSources.dam, StringDecryptor.cky(-291173052), new Action<DataTable>(LoadGroups)))
        {
            GroupEntries = new Dictionary<int, LocationKey>(0);
        }
    }

    internal static void LoadGroups(DataTable table)
    {
        DataColumn codeColumn = table.Columns[StringDecryptor.cky(-291162746)];
        DataColumn firstColumn = table.Columns[StringDecryptor.cky(-291162723)];
        DataColumn secondColumn = table.Columns[StringDecryptor.cky(-291162706)];

        DataRowCollection rows = table.Rows;
        GroupEntries = new Dictionary<int, LocationKey>(rows.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            DataRow row = rows[i];
            GroupEntries.Add((int)row[codeColumn], LocationKey.Create((int)row[firstColumn], (int)row[secondColumn]));
        }
    }
}
