using System.Globalization;

/// <summary>
/// Stand-in for the folder's hidden-string accessor: its data is not in the repository, so it
/// decodes nothing and returns the id's own digits.
/// </summary>
internal static class oo
{
    public static string dav(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
