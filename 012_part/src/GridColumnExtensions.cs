using System;
using System.Data;


using Telerik.WinControls.UI;

/// <summary>
/// Maps a grid column to its backing DataTable column by name, so it still matches after grid
/// columns are reordered.
/// </summary>
static class GridColumnExtensions
{
    /// <param name="ordinal">
    /// Zero-based index that identifies the field in the grid view.  Must be
    /// in the range from 0 through the number of columns minus 1.
    /// </param>
    public static DataColumn GetColumn(this GridViewTemplate template, Int32 ordinal)
    {
        // Throws InvalidCastException if DataSource is not a DataTable.
        return ((DataTable) template.DataSource).Columns[template.Columns[ordinal].Name];
    }

    /// <param name="ordinal">
    /// Zero-based index that identifies the field in the grid view.  Must be
    /// in the range from 0 through the number of columns minus 1.
    /// </param>
    public static Int32 GetColumnIndex(this GridViewTemplate template, Int32 ordinal)
    {
        // Returns the DataTable ordinal, which can differ from the grid ordinal passed in.
        return ((DataTable) template.DataSource).Columns[template.Columns[ordinal].Name].Ordinal;
    }
}
