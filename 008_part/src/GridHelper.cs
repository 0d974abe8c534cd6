using System.Collections.Generic;
using System.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Applies the grid options and copies the grid's visible columns and rows into a new table.
/// </summary>
internal static partial class GridHelper {
	/// <summary>
	/// Each grid property takes the option paired with it on its own line.
	/// </summary>
	public static void Configure(RadGridView grid, GridOptions options) {
		grid.AllowAddNewRow = options.ShowGroupPanel;
		grid.AllowCellContextMenu = options.AllowResize;
		grid.AllowColumnHeaderContextMenu = options.AllowReorder;
		grid.AllowColumnChooser = options.ShowFilter;
		grid.AllowColumnReorder = options.AllowSort;
		grid.AllowRowResize = options.AllowGrouping;
		grid.EnableAlternatingRowColor = options.ShowTotals;
		grid.EnableFiltering = options.ShowHeader;
		grid.EnableGrouping = options.IsReadOnly;
		grid.EnableSorting = options.AllowEditing;
		grid.MultiSelect = options.AllowCopy;
		grid.ReadOnly = options.AllowPaste;
		grid.SelectionMode = options.SelectionMode;
		grid.ShowFilteringRow = options.ShowRowHeader;
		grid.ShowHeaderCellButtons = options.ShowIndicators;
		grid.ShowRowHeaderColumn = options.AutoSize;
	}

	/// <summary>
	/// Copies the visible columns, in the grid's column order, of the filtered and sorted rows
	/// (childRows) or of all rows into a new table. False when the grid is not bound to a table.
	/// </summary>
	public static bool TryGetTable(RadGridView grid, out DataTable result, bool childRows) {
		var source = grid.DataSource as DataTable;
		result = null;
		if (source == null) return false;
		result = new DataTable(source.TableName);
		var ordinals = new List<int>();
		foreach (var column in grid.Columns) {
			if (!column.IsVisible) continue;
			var original = source.Columns[column.Name];
			ordinals.Add(original.Ordinal);
			result.Columns.Add(original.ColumnName, original.DataType);
		}
		IEnumerable<GridViewRowInfo> rows = childRows ? (IEnumerable<GridViewRowInfo>)grid.ChildRows : grid.Rows;
		foreach (var row in rows) {
			var values = ((DataRowView)row.DataBoundItem).Row.ItemArray;
			var copy = new object[ordinals.Count];
			for (var i = 0; i < copy.Length; i++) copy[i] = values[ordinals[i]];
			result.Rows.Add(copy);
		}
		return true;
	}
}
