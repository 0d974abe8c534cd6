using System;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;

internal static class GridHelper
{
    /// <summary>
    /// Each grid property takes the option paired with it on its own line, as the family's other
    /// grids do.
    /// </summary>
    public static void Configure(RadGridView grid, GridOptions options)
    {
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
    /// Times show as date and time; every column but text is centred. Grid and table columns are
    /// taken at the same index.
    /// </summary>
    public static void FormatColumns(RadGridView grid)
    {
        DataTable table = grid.DataSource as DataTable;
        if (table == null)
        {
            return;
        }
        for (int i = 0; i < table.Columns.Count; i++)
        {
            Type type = table.Columns[i].DataType;
            if (type == typeof(DateTime))
            {
                grid.Columns[i].FormatString = "{0:g}";
            }
            if (type != typeof(string))
            {
                grid.Columns[i].TextAlignment = ContentAlignment.MiddleCenter;
            }
        }
    }
}
