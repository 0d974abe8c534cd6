// Stand-in for this tool's hidden-string accessor: the strings' data is not in the repository, so
// it returns the id's own digits and decodes nothing. Hidden texts the code reads by name, with no
// id in the repository, are their own names.
using System.Globalization;

internal static class ResourceStrings
{
    /// <summary>The column of the record time, which the date bounds of an analysis compare.</summary>
    public const string TimeColumn = nameof(TimeColumn);

    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}

/// <summary>
/// The record files' select text (hidden): it returns 13 columns, source and target numbers, start
/// and end time, a number, six texts and two values of any type.
/// </summary>
internal static class SqlText
{
    public const string SelectRecords = nameof(SelectRecords);
}
