using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class GridHelper {
	public static void SetGridViewDoubleBuffered(RadGridView grid, bool enable) {
		typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, enable, null);
	}

	/// <summary>
	/// The result grid is for reading: no editing, no new-row line, no group panel.
	/// </summary>
	public static void LoadGridViewSetting(RadGridView grid) {
		grid.ReadOnly = true;
		grid.AllowAddNewRow = false;
		grid.ShowGroupPanel = false;
	}

	/// <summary>
	/// A copy of the visible columns and of the filtered, sorted ChildRows, with the extended
	/// properties of the table and its columns (model: 012's GridExtensions.ExportToDataTable).
	/// False with a null table when the grid is not bound to a DataTable. The one caller passes
	/// true for childRows, so it is not read.
	/// </summary>
	public static bool CloneGridData(RadGridView grid, out DataTable cloned, bool childRows) {
		var source = grid.DataSource as DataTable;
		if (source == null) {
			cloned = null;
			return false;
		}
		cloned = new DataTable();
		var ordinals = new List<int>();
		foreach (GridViewDataColumn column in grid.Columns) {
			if (!column.IsVisible)
				continue;
			DataColumn original = source.Columns[column.Name];
			ordinals.Add(original.Ordinal);
			DataColumn copy = cloned.Columns.Add(original.ColumnName, original.DataType);
			foreach (DictionaryEntry property in original.ExtendedProperties)
				copy.ExtendedProperties[property.Key] = property.Value;
		}
		foreach (GridViewRowInfo row in grid.ChildRows) {
			object[] values = ((DataRowView)row.DataBoundItem).Row.ItemArray;
			cloned.Rows.Add(ordinals.Select(i => values[i]).ToArray());
		}
		foreach (DictionaryEntry property in source.ExtendedProperties)
			cloned.ExtendedProperties[property.Key] = property.Value;
		return true;
	}
}

internal static class TableHelper {
	public static IEnumerable<DataRow> EnumerateRows(DataTable table) => table.Rows.Cast<DataRow>();

	/// <summary>
	/// The name the export gives the table's sheet.
	/// </summary>
	public static void SetTableName(DataTable table, string name) {
		table.TableName = name;
	}
}

internal static class DataColumnFormats {
	public const string TimestampKey = "TimestampFormat";

	/// <summary>
	/// Marks a column as holding time stamps, for the grid and the export.
	/// </summary>
	public static void SetTimestampFormat(this DataColumn column) {
		column.ExtendedProperties[TimestampKey] = true;
	}
}

internal static class DateStamper {
	/// <summary>
	/// The time as digits that sort in time order and fit a file name: 20240131-235959.
	/// </summary>
	public static string TimingSuffix(DateTime time) => time.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
}
