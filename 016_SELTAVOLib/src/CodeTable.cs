/*
 * Builds a static table that maps integer codes to LocationKey values. The static constructor
 * fills it once, passing LoadEntries to DataLoader.TryLoadTable as a callback. If that call
 * returns false, the table is set to an empty dictionary rather than left null. Each row's code is
 * passed through ResolveCode before it becomes a key.
 */
using GMap.NET;
using System;
using System.Collections.Generic;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using System.Data;
using GMap.NET.WindowsForms.ToolTips;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;

static class CodeTable
{
    public static Dictionary<int, LocationKey> Entries;

    static CodeTable()
    {
        // If loading fails, Entries still ends up non-null, so lookups need no null check.
        if (!DataLoader.TryLoadTable(DataSources.daa, StringDecryptor.cky(-291173052), new Action<DataTable>(LoadEntries)))
        {
            Entries = new Dictionary<int, LocationKey>(0);
        }
    }

    /// <summary>
    /// FindCode and ResolveCode make the identical call on gy; LoadEntries uses ResolveCode for
    /// every key.
    /// </summary>
    public static int FindCode(int code)
    {
        return (int)gy.bxt().aqf(gy.bxr(), "", code);
    }

    public static int ResolveCode(int code)
    {
        return (int)gy.bxt().aqf(gy.bxr(), "", code);
    }

    internal static void LoadEntries(DataTable table)
    {
        DataColumn codeColumn = table.Columns[StringDecryptor.cky(-291162746)];
        DataColumn firstColumn = table.Columns[StringDecryptor.cky(-291162723)];
        DataColumn secondColumn = table.Columns[StringDecryptor.cky(-291162706)];

        DataRowCollection rows = table.Rows;
        Entries = new Dictionary<int, LocationKey>(rows.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            DataRow row = rows[i];
            // Dictionary.Add throws on a duplicate key, so two rows whose codes resolve to the
            // same value stop the fill at the second one.
            Entries.Add(ResolveCode((int)row[codeColumn]), LocationKey.Create((int)row[firstColumn], (int)row[secondColumn]));
        }
    }
}
