/*
 * Builds a shared id-to-NamePair map when the class is first used, through TryLoadTable with
 * LoadEntries as the callback; if loading fails, the map is empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class EntryLookups
{
    public static Dictionary<int, NamePair> EntryLookup;

    static EntryLookups()
    {
        if (!LicenseChecker.TryLoadTable(AppPaths.DetailReportPath, Strings.Get(1739841514), LoadEntries))
        {
            EntryLookup = new Dictionary<int, NamePair>(0);
        }
    }

    internal static void LoadEntries(DataTable dt)
    {
        DataRowCollection rows = dt.Rows;
        EntryLookup = new Dictionary<int, NamePair>(rows.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            DataRow dataRow = rows[i];
            // Column 0 is the int key and columns 1 and 2 are the strings; a repeated key makes
            // Add throw.
            EntryLookup.Add((int)dataRow[0], new NamePair((string)dataRow[1], (string)dataRow[2]));
        }
    }
}
