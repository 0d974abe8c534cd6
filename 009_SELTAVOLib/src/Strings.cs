using System.Globalization;

/// <summary>
/// Stand-in for the folder's hidden-string accessor (both of its names): the strings' data is not
/// in the repository, so each call returns the id's own digits and decodes nothing.
/// </summary>
internal static class Strings
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string dij(int id)
    {
        return Get(id);
    }
}
