using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

internal static class ValueFormatter
{
	public static string FormatCellId(int value) => value.ToString("D3", CultureInfo.InvariantCulture);
}

internal static class LabelFormatter
{
	public static string FormatRat(int value) => value.ToString("D2", CultureInfo.InvariantCulture);
}

/// <summary>
/// The radio technology of a result row.
/// </summary>
internal static class RecordTypeNames
{
	public static string GetName(int ratId) => ratId.ToString(CultureInfo.InvariantCulture);
}

internal static class DateFormatter
{
	public static string Format(DateTime value) => value.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
}

internal static class ColumnConfigurator
{
	public static void SetPrimaryKeys(DataColumnCollection columns, int[] ordinals)
	{
		columns[0].Table.PrimaryKey = ordinals.Select(i => columns[i]).ToArray();
	}
}

internal static class RowConverter
{
	public static IEnumerable<DataRow> ToRows(DataTable table) => table.Rows.Cast<DataRow>();

	/// <summary>
	/// A name the table does not hold is ignored.
	/// </summary>
	public static void RemoveColumns(DataTable table, string name)
	{
		if (table.Columns.Contains(name))
		{
			table.Columns.Remove(name);
		}
	}
}
