using System.Globalization;

/// <summary>
/// Stand-in for this tool's hidden-string accessor: the string data is not in the repository, so
/// each id is returned as its own digits. It decodes nothing.
/// </summary>
internal static class StringResources
{
    public static string cgt(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
