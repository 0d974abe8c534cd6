using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Grid options and the copy of a grid's visible content into a new table (the same two bodies as
/// 012's GridExtensions, without its column markers and filter-menu copy option).
/// </summary>
internal static partial class GridHelper {
	public static void ApplyGridOptions(RadGridView grid, GridOptions options) {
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
	/// Copies the visible columns (in the grid's order, matched to the bound table by name) and the
	/// rows (the filtered, sorted ChildRows, or all Rows) into a new table, with the table's and the
	/// columns' extended properties. False when the grid is not bound to a DataTable.
	/// </summary>
	public static bool ExportToDataTable(RadGridView grid, out DataTable table, bool childRows) {
		DataTable source = grid.DataSource as DataTable;
		if (source == null) {
			table = null;
			return false;
		}
		table = new DataTable();
		List<int> ordinals = new List<int>(grid.Columns.Count);
		for (int i = 0; i < grid.Columns.Count; i++) {
			GridViewDataColumn column = grid.Columns[i];
			if (!column.IsVisible)
				continue;
			ordinals.Add(source.Columns[column.Name].Ordinal);
			table.Columns.Add(column.Name, column.DataType);
		}
		IEnumerable<GridViewRowInfo> rows = childRows ? (IEnumerable<GridViewRowInfo>)grid.ChildRows : grid.Rows;
		object[] values = new object[ordinals.Count];
		foreach (GridViewRowInfo row in rows) {
			object[] original = GridRowExtensions.GetDataRow(row).ItemArray;
			for (int i = 0; i < ordinals.Count; i++)
				values[i] = original[ordinals[i]];
			table.Rows.Add(values);
		}
		foreach (DictionaryEntry property in source.ExtendedProperties)
			table.ExtendedProperties[property.Key] = property.Value;
		for (int i = 0; i < ordinals.Count; i++) {
			foreach (DictionaryEntry property in source.Columns[ordinals[i]].ExtendedProperties)
				table.Columns[i].ExtendedProperties[property.Key] = property.Value;
		}
		return true;
	}
}
