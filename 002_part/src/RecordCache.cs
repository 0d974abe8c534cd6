/*
 * Builds a dictionary from User_Id to a Record made from Sub_Id and Customer_Id, loading it once
 * when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Data;

internal static class RecordCache
{
	public static Dictionary<int, Record> RecordsById;

	static RecordCache()
	{
		// If loading fails, an empty dictionary is used so lookups find nothing instead of hitting
		// null.
		if (!TableLoader.TryLoad(FilePaths.UserMappingDatabase, "SELECT * FROM " + FilePaths.SubscriberDatabase, LoadRecords))
		{
			RecordsById = new Dictionary<int, Record>(0);
		}
	}

	internal static void LoadRecords(DataTable table)
	{
		DataColumn userIdColumn = table.Columns["User_Id"];
		DataColumn subIdColumn = table.Columns["Sub_Id"];
		DataColumn customerIdColumn = table.Columns["Customer_Id"];
		DataRowCollection rows = table.Rows;
		RecordsById = new Dictionary<int, Record>(rows.Count);
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow dataRow = rows[i];
			// A duplicate User_Id makes Dictionary.Add throw.
			RecordsById.Add((int)dataRow[userIdColumn], Record.Create((int)dataRow[subIdColumn], (int)dataRow[customerIdColumn]));
		}
	}
}
