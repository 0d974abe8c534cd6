using System.Data;

/// <summary>
/// Marker and sort-order flags kept in a column's ExtendedProperties.
/// </summary>
internal static class DataColumnExtensions
{
    // Methods
    public static void ClearMarkerA(this DataColumn column)
    {
        // Sets the entry to null rather than removing it, so HasMarkerA still returns true after
        // this call.
        column.ExtendedProperties[StringTable.Get(1064355661)] = null;
    }
    public static bool HasMarkerA(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355661));
    }
    public static void ClearMarkerB(this DataColumn column)
    {
        column.ExtendedProperties[StringTable.Get(1064355669)] = null;
    }
    public static bool HasMarkerB(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355669));
    }
    public static void ClearMarkerC(this DataColumn column)
    {
        column.ExtendedProperties[StringTable.Get(1064355677)] = null;
    }
    public static bool HasMarkerC(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355677));
    }
    public static void SetSortOrder(this DataColumn column, int order)
    {
        column.ExtendedProperties[StringTable.Get(1064355685)] = order;
    }
    public static bool TryGetSortOrder(this DataColumn column, out int order)
    {
        if ((column.ExtendedProperties.ContainsKey(StringTable.Get(1064355685))))
        {
            order = (int)column.ExtendedProperties[StringTable.Get(1064355685)];
            return true;
        }
        // -1 means no sort order was set.
        order = -1;
        return false;
    }
}
