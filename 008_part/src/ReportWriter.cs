using System.Data;

/// <summary>
/// Gives an exported table its title, which the exporter uses as the sheet name.
/// </summary>
internal static class ReportWriter {
	public static void SetTitle(DataTable table, string title) => table.TableName = title;
}
