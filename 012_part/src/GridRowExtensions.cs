/*
 * Reads cells of grid rows that are bound through DataRowView; a row bound to any other object
 * fails the cast.
 */
using System.Data;
using Telerik.WinControls.UI;

internal static class GridRowExtensions
{
    public static T GetValue<T>(this GridViewRowInfo info, DataColumn column)
    {
        // A value type must be unboxed as its exact stored type, and a DBNull cell throws unless T
        // is object.
        return (T)((DataRowView)info.DataBoundItem).Row[column];
    }

    public static T GetValue<T>(this GridViewRowInfo info, int index)
    {
        return (T)((DataRowView)info.DataBoundItem).Row[index];
    }

    public static T GetValue<T>(this GridViewRowInfo info, string columnName)
    {
        return (T)((DataRowView)info.DataBoundItem).Row[columnName];
    }

    /// <summary>
    /// 바인딩된 DataRow를 반환한다.
    /// </summary>
    public static DataRow GetDataRow(this GridViewRowInfo info)
    {
        return ((DataRowView)info.DataBoundItem).Row;
    }
}
