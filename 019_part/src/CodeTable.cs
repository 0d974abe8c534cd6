/*
 * Fills CodeNames once, on first use of the class, from a SQL query whose result table is passed
 * to LoadCodeNames; if the query reports failure, the map is left empty.
 */
using System.Collections.Generic;
using System.Data;

static class CodeTable
{
#pragma warning disable format
	public static Dictionary<int, string>
	#pragma warning restore format
		CodeNames;
	static CodeTable()
	{
		if (!ConnectionStrings.SelectData(AppPaths.FilePathOptions, StringTable.CodeTableSql, LoadCodeNames))
		{
			CodeNames = new Dictionary<int, string>(0);
		}
	}
	#region Methods
	internal static void LoadCodeNames(DataTable dt)
	{
		DataRowCollection rows = dt.Rows;
		CodeNames = new Dictionary<int, string>(rows.Count);
		for (int i = 0; i < rows.Count; i++)
		{
			DataRow r = rows[i];
			// Column 0 must hold an int and column 1 a string, and a repeated code makes Add
			// throw.
			CodeNames.Add((int)r[0], (string)r[1]);
		}
	}
	#endregion
}
