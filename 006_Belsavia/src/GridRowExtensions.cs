using System.Data;
using Telerik.WinControls.UI;

internal static class GridRowExtensions
{
    /// <param name="this">Telerik Rad Control row info.</param>
    /// <param name="col">Column to access in row.</param>
    public static T GetCellValue<T>(this GridViewRowInfo @this, DataColumn col)
    {
        // The row must be bound through a DataRowView, and the cell must hold a T; DBNull cells
        // throw.
        return (T)((DataRowView)(object)@this.DataBoundItem).Row[col];
    }

    /// <param name="this">Telerik Rad Control row info.</param>
    /// <param name="indexFromZero">Zero-indexed column in row.</param>
    public static T GetCellValue<T>(this GridViewRowInfo @this, int indexFromZero)
    {
        // Counts the DataTable's columns, not the grid's display order.
        return (T)((DataRowView)(object)@this.DataBoundItem).Row[indexFromZero];
    }

    /// <param name="this">Telerik Rad Control row info.</param>
    /// <param name="name">Name of column in row.</param>
    public static T GetCellValue<T>(this GridViewRowInfo @this, string name)
    {
        return (T)((DataRowView)(object)@this.DataBoundItem).Row[name];
    }


    /// <summary>
    /// Gets "DataBoundItem"'s DataRow.
    /// </summary>
    public static DataRow GetRowDataRow(this GridViewRowInfo @this)
    {
        return ((DataRowView)(object)@this.DataBoundItem).Row;
    }
}
