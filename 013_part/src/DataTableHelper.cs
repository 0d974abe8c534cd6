using System.Collections.Generic;
using System.Data;
using System.Linq;

internal static class DataTableHelper {
	/// <summary>The key under which a table keeps its display name (the preview dialog's caption).</summary>
	public const string NameProperty = "Name";

	public static IEnumerable<DataRow> EnumerateRows(DataTable table) {
		return table.Rows.Cast<DataRow>();
	}

	public static void SetDisplayName(DataTable table, string name) {
		table.ExtendedProperties[NameProperty] = name;
	}
}
