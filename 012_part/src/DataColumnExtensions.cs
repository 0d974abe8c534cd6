using System.Data;

/// <summary>
/// Centered, date and time markers and the export width kept in a column's ExtendedProperties.
/// </summary>
internal static class DataColumnExtensions
{
    // Methods
    public static void MarkCentered(this DataColumn column)
    {
        // The marker is the entry's presence; its value is null, so IsMarkedCentered returns true after
        // this call.
        column.ExtendedProperties[StringTable.Get(1064355661)] = null;
    }
    public static bool IsMarkedCentered(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355661));
    }
    public static void MarkDate(this DataColumn column)
    {
        column.ExtendedProperties[StringTable.Get(1064355669)] = null;
    }
    public static bool IsMarkedDate(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355669));
    }
    public static void MarkTime(this DataColumn column)
    {
        column.ExtendedProperties[StringTable.Get(1064355677)] = null;
    }
    public static bool IsMarkedTime(this DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(StringTable.Get(1064355677));
    }
    public static void SetExportWidth(this DataColumn column, int width)
    {
        column.ExtendedProperties[StringTable.Get(1064355685)] = width;
    }
    public static bool TryGetExportWidth(this DataColumn column, out int width)
    {
        if ((column.ExtendedProperties.ContainsKey(StringTable.Get(1064355685))))
        {
            width = (int)column.ExtendedProperties[StringTable.Get(1064355685)];
            return true;
        }
        // -1 means no width was set.
        width = -1;
        return false;
    }
}
