/*
 * Builds Entries once, in the static constructor, mapping each row's int first column to a
 * NamePair of its next two string columns; when TryLoad returns false, Entries is an empty map.
 */
using System.Collections.Generic;
using System.Data;

internal static class EntryCatalog
{
	public static Dictionary<int, NamePair> Entries;

	static EntryCatalog()
	{
		if (SqliteHelper.TryLoad(CatalogSource.EntriesPath, ResourceText.csz(1263264171), LoadEntries))
		{
			return;
		}
		Entries = new Dictionary<int, NamePair>(0);
	}

	internal static void LoadEntries(DataTable dt)
	{
		DataRowCollection rows = dt.Rows;
		Entries = new Dictionary<int, NamePair>(rows.Count);
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow row = rows[i];
			Entries.Add((int)row[0], new NamePair((string)row[1], (string)row[2]));
		}
	}
}
