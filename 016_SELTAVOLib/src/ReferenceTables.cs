/*
 * Loads a reference table once, on first use of the class, into two maps keyed by the id in column
 * 0. One map holds LocationKey values built from columns 1 and 2, and the other holds weights from
 * column 3.
 */
using System.Collections.Generic;
using System.Data;

internal static class ReferenceTables
{
	public static Dictionary<int, LocationKey> Nodes;

	public static Dictionary<int, int> NodeWeights;

	static ReferenceTables()
	{
		if (!DataLoader.TryLoadTable(DataSources.ReferenceDatabase, StringDecryptor.Decrypt(-291173052), LoadNodes))
		{
			// If loading fails, both maps are set to empty dictionaries rather than left null.
			Nodes = new Dictionary<int, LocationKey>(0);
			NodeWeights = new Dictionary<int, int>(0);
		}
	}

	internal static void LoadNodes(DataTable dt)
	{
		DataRowCollection rows = dt.Rows;
		Nodes = new Dictionary<int, LocationKey>(rows.Count);
		NodeWeights = new Dictionary<int, int>(rows.Count);
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow dataRow = rows[i];
			int num = (int)dataRow[0];
			// Dictionary.Add throws on a repeated id, so ids must be unique in the table.
			Nodes.Add(num, LocationKey.Create((int)dataRow[1], (int)dataRow[2]));
			NodeWeights.Add(num, (int)dataRow[3]);
		}
	}
}
