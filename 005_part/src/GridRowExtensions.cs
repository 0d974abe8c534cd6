/*
 * Reads values from a Telerik grid row by going through its bound DataRowView to the underlying
 * DataRow.
 */
using System.Data;
using Telerik.WinControls.UI;

internal static class GridRowExtensions
{
	/// <summary>
	/// Throws InvalidCastException if the row is not bound to a DataRowView, or if T does not match
	/// the stored type exactly, including DBNull for value types.
	/// </summary>
	public static T GetCell<T>(this GridViewRowInfo row, DataColumn column)
	{
		return (T)((DataRowView)row.DataBoundItem).Row[column];
	}

	public static T GetCell<T>(this GridViewRowInfo row, int index)
	{
		return (T)((DataRowView)row.DataBoundItem).Row[index];
	}

	public static T GetCell<T>(this GridViewRowInfo row, string name)
	{
		return (T)((DataRowView)row.DataBoundItem).Row[name];
	}

	public static DataRow GetDataRow(this GridViewRowInfo row)
	{
		return ((DataRowView)row.DataBoundItem).Row;
	}
}
