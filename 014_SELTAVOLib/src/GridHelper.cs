using System;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;

/// <summary>
/// Column formats after binding; the grid options and the copy of the visible content are 013's
/// (013_part/src/GridHelper.cs).
/// </summary>
internal static partial class GridHelper
{
    /// <summary>
    /// Hides the columns ColumnHelper.MarkHidden marked, shows date columns as date and time and centres
    /// every column that is not text. Only a grid bound to a DataTable is changed.
    /// </summary>
    public static void FormatColumns(RadGridView grid)
    {
        DataTable table = grid.DataSource as DataTable;
        if (table == null)
            return;
        for (int i = 0; i < table.Columns.Count; i++)
        {
            DataColumn column = table.Columns[i];
            GridViewDataColumn gridColumn = grid.Columns[i];
            if (column.ExtendedProperties.ContainsKey(ColumnHelper.HiddenKey))
                gridColumn.IsVisible = false;
            if (column.DataType == typeof(DateTime))
                gridColumn.FormatString = "{0:g}";
            if (column.DataType != typeof(string))
                gridColumn.TextAlignment = ContentAlignment.MiddleCenter;
        }
    }
}
