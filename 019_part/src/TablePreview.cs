using System.Data;

/// <summary>
/// Readies a table for export: its title becomes the table name, which the exporter uses as the
/// sheet name.
/// </summary>
internal static class TablePreview {
	public static void prepareTable(DataTable table, string title) => table.TableName = title;
}
