// Stand-in for this tool's hidden-string accessor (two class names, one accessor): the strings'
// data is not in the repository, so it returns the id's own digits and decodes nothing.
using System.Globalization;

internal static class ResourceText
{
    public static string csz(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}

internal static class jx
{
    public static string csz(int id)
    {
        return ResourceText.csz(id);
    }
}
