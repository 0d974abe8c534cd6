using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;

/// <summary>
/// Options applied to a grid by GridHelper.Configure.
/// </summary>
internal sealed class GridOptions
{
    public bool AllowEditRow = true;
    public bool AllowAddNewRow = true;
    public bool ShowGroupPanel = true;
    public GridViewSelectionMode SelectionMode = GridViewSelectionMode.CellSelect;

    public static GridOptions Default = new GridOptions();
}

/// <summary>
/// Grid set-up, column formats and export of the shown rows (as 012's GridExtensions).
/// </summary>
internal static class GridHelper
{
    public static void Configure(RadGridView grid, GridOptions options)
    {
        grid.AllowEditRow = options.AllowEditRow;
        grid.AllowAddNewRow = options.AllowAddNewRow;
        grid.ShowGroupPanel = options.ShowGroupPanel;
        grid.SelectionMode = options.SelectionMode;
    }

    /// <summary>
    /// Date-time columns show date and time; every column but plain text is centred.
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
            DataColumn column = table.Columns[i];
            GridViewDataColumn gridColumn = grid.Columns[i];
            if (column.DataType == typeof(DateTime))
            {
                gridColumn.FormatString = "{0:g}";
            }
            else if (column.DataType == typeof(string) && !DateColumns.IsCentered(column))
            {
                continue;
            }
            gridColumn.TextAlignment = ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>
    /// Copies the visible columns of the grid's rows (only the rows shown after filtering when
    /// shownRowsOnly), with the table's and columns' extended properties; false when the grid is
    /// not bound to a DataTable.
    /// </summary>
    public static bool ToDataTable(RadGridView grid, out DataTable values, bool shownRowsOnly)
    {
        DataTable source = grid.DataSource as DataTable;
        if (source == null)
        {
            values = null;
            return false;
        }
        values = new DataTable();
        List<int> ordinals = new List<int>(grid.Columns.Count);
        foreach (GridViewDataColumn column in grid.Columns)
        {
            if (!column.IsVisible)
            {
                continue;
            }
            DataColumn original = source.Columns[column.Name];
            ordinals.Add(original.Ordinal);
            DataColumn copy = values.Columns.Add(column.Name, original.DataType);
            foreach (DictionaryEntry property in original.ExtendedProperties)
            {
                copy.ExtendedProperties[property.Key] = property.Value;
            }
        }
        IEnumerable<GridViewRowInfo> rows = shownRowsOnly ? (IEnumerable<GridViewRowInfo>)grid.ChildRows : grid.Rows;
        foreach (GridViewRowInfo row in rows)
        {
            object[] items = GridRowExtensions.GetDataRow(row).ItemArray;
            object[] cells = new object[ordinals.Count];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = items[ordinals[i]];
            }
            values.Rows.Add(cells);
        }
        foreach (DictionaryEntry property in source.ExtendedProperties)
        {
            values.ExtendedProperties[property.Key] = property.Value;
        }
        return true;
    }
}

internal static class GridRowExtensions
{
    /// <summary>
    /// The data row behind a grid row bound to a DataRowView; null for no row.
    /// </summary>
    public static DataRow GetDataRow(GridViewRowInfo row)
    {
        return row == null ? null : ((DataRowView)row.DataBoundItem).Row;
    }
}
