using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;

/// <summary>
/// The options of the result grid.
/// </summary>
internal sealed class GridTheme
{
	public bool ReadOnly = true;
	public bool AllowAddNewRow;
	public bool EnableFiltering = true;
	public bool ShowFilteringRow = true;
	public bool EnableSorting = true;
	public bool EnableGrouping;
	public bool MultiSelect;
	public GridViewSelectionMode SelectionMode = GridViewSelectionMode.FullRowSelect;

	public static GridTheme Default = new GridTheme();
}

internal static class GridHelper
{
	public static void SetColumns(RadGridView grid, GridTheme theme)
	{
		grid.ReadOnly = theme.ReadOnly;
		grid.AllowAddNewRow = theme.AllowAddNewRow;
		grid.EnableFiltering = theme.EnableFiltering;
		grid.ShowFilteringRow = theme.ShowFilteringRow;
		grid.EnableSorting = theme.EnableSorting;
		grid.EnableGrouping = theme.EnableGrouping;
		grid.MultiSelect = theme.MultiSelect;
		grid.SelectionMode = theme.SelectionMode;
	}

	/// <summary>
	/// Formatting after each bind: coordinates with six decimals, numbers centred.
	/// </summary>
	public static void SetDisplayOptions(RadGridView grid)
	{
		foreach (GridViewDataColumn column in grid.Columns)
		{
			if (column.DataType == typeof(double))
			{
				column.FormatString = "{0:F6}";
			}
			if (column.DataType != typeof(string))
			{
				column.TextAlignment = ContentAlignment.MiddleCenter;
			}
		}
	}

	/// <summary>
	/// Copies the visible columns in grid order and, when filteredOnly is set, only the rows left
	/// after filtering (otherwise all rows).
	/// </summary>
	public static void GetOutputData(RadGridView grid, out DataTable table, bool filteredOnly)
	{
		table = new DataTable();
		var columns = new List<GridViewDataColumn>();
		foreach (GridViewDataColumn column in grid.Columns)
		{
			if (column.IsVisible)
			{
				columns.Add(column);
				table.Columns.Add(column.Name, column.DataType);
			}
		}
		IEnumerable<GridViewRowInfo> rows = filteredOnly ? (IEnumerable<GridViewRowInfo>)grid.ChildRows : grid.Rows;
		foreach (GridViewRowInfo row in rows)
		{
			var values = new object[columns.Count];
			for (int i = 0; i < columns.Count; i++)
			{
				values[i] = row.Cells[columns[i].Name].Value;
			}
			table.Rows.Add(values);
		}
	}
}

internal static class RibbonHelper
{
	/// <summary>
	/// A plain ribbon: no expand button, no quick-access bar and no application button.
	/// </summary>
	public static void ApplyTheme(RadRibbonBar ribbonBar)
	{
		ribbonBar.ShowExpandButton = false;
		ribbonBar.CollapseRibbonOnTabDoubleClick = false;
		ribbonBar.RibbonBarElement.QuickAccessToolBar.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
		ribbonBar.RibbonBarElement.ApplicationButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
	}
}
