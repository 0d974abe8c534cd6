using System.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Per-column display flags, kept in DataColumn.ExtendedProperties so they travel with the table.
/// </summary>
internal static class GridColumnHelper
{
    private const string DateFormat = "DateFormat";
    private const string NoCondFormat = "NoCondFormat";
    private const string Boolean = "Boolean";
    private const string RegionCountryCode = "RegionCountryCode";
    private const string RetrieveDescription = "RetrieveDescription";

    public static void SetDateFormat2NoCondFormatProperty(DataColumn column)
    {
        column.ExtendedProperties[DateFormat] = 2;
        column.ExtendedProperties[NoCondFormat] = true;
    }

    public static void SetDateFormat4NoCondFormatProperty(DataColumn column)
    {
        column.ExtendedProperties[DateFormat] = 4;
        column.ExtendedProperties[NoCondFormat] = true;
    }

    public static bool IsBooleanColumn(DataColumn column)
    {
        return Equals(column.ExtendedProperties[Boolean], true);
    }

    public static bool IsRegionCountryCodeColumn(DataColumn column)
    {
        return Equals(column.ExtendedProperties[RegionCountryCode], true);
    }

    public static bool HasRetrieveDescription(DataColumn column)
    {
        return Equals(column.ExtendedProperties[RetrieveDescription], true);
    }

    public static void MarkAsBooleanColumn(DataColumn column)
    {
        column.ExtendedProperties[Boolean] = true;
    }
}

internal static class RowConverter
{
    /// <summary>
    /// The DataRow a grid row is bound to.
    /// </summary>
    public static DataRow ToDataRow(GridViewRowInfo row)
    {
        return ((DataRowView)row.DataBoundItem).Row;
    }
}
