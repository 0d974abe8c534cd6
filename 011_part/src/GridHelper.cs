using System;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI;

/// <summary>
/// 011's column formatting beside the grid options of 008's GridHelper (linked).
/// </summary>
internal static partial class GridHelper
{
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
