using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// A code's category and label id.
/// </summary>
internal struct Record
{
    public int Category;

    public int LabelId;

    public static Record Create(int category, int labelId)
    {
        return new Record { Category = category, LabelId = labelId };
    }
}

/// <summary>
/// The code list (code → record); the main window fills it.
/// </summary>
internal static class Records
{
    public static Dictionary<int, Record> All = new Dictionary<int, Record>();
}

/// <summary>
/// A row of the code and day list.
/// </summary>
internal sealed class ReportRecord
{
    public int Code;

    public int Day;

    public int Category;

    public int LabelId;
}

/// <summary>
/// The code and day list; the main window fills it.
/// </summary>
internal static class RecordRegistry
{
    public static List<ReportRecord> All = new List<ReportRecord>();
}

/// <summary>
/// Area codes with their line codes, and each line code's homing text; the main window fills them.
/// </summary>
internal static class ItemCatalog
{
    public static Dictionary<int, string[]> LineCodesByArea = new Dictionary<int, string[]>();

    public static Dictionary<string, string> HomingByLineCode = new Dictionary<string, string>();
}

internal static class CategoryFormatter
{
    /// <summary>
    /// The category as shown in the lists: its number.
    /// </summary>
    public static string Format(int category)
    {
        return category.ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// Label texts by id; the main window fills them.
/// </summary>
internal static class LabelTables
{
    public static Dictionary<int, string> Labels = new Dictionary<int, string>();

    /// <summary>
    /// An unknown id gives an empty label.
    /// </summary>
    public static string GetLabel(int id)
    {
        return Labels.TryGetValue(id, out string label) ? label : string.Empty;
    }
}
