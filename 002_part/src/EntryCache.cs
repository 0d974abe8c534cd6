using System.Collections.Generic;
using System.Data;

internal static class EntryCache
{
    #region Custom response code

    public static Dictionary<int, Record> Entries;

    /// <summary>
    /// On a reported load failure, Entries is set to an empty dictionary, so lookups find nothing
    /// instead of hitting null.
    /// </summary>
    static EntryCache()
    {
        if (!TableLoader.TryLoad(FilePaths.EntriesDatabase, StringTable.ccl(221387162), FillEntries))
        {
            Entries = new Dictionary<int, Record>(0);
        }
    }

    /// <summary>
    ///     LoadCodelist to the collection <see cref="Entries" />.
    /// </summary>
    /// <param name="source">The table contains custom codelist information.</param>
    internal static void FillEntries(DataTable source)
    {
        var dtRows = source.Rows;
        Entries = new Dictionary<int, Record>(dtRows.Count);
        foreach (DataRow dr in dtRows)
        {
            // Add throws on a duplicate code, and the int casts throw on a null or non-int cell.
            Entries.Add((int)dr[0], Record.Create((int)dr[1], (int)dr[2])); //Add to codelist
        }
    }

    #endregion
}
