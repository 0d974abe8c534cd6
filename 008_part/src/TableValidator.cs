using System.Data;

/// <summary>
/// Checks that a loaded table has the record columns that the grid and the editor read.
/// </summary>
internal static class TableValidator {
	static readonly int[] columnIds = { 1477323432, 1477316146, 1477323443, 1477323341 };

	public static bool IsValid(DataTable table) {
		if (table == null) return false;
		foreach (var id in columnIds) if (!table.Columns.Contains(StringTable.Get(id))) return false;
		return true;
	}
}
