// Stand-in for this tool's hidden-string accessor: the strings' data is not in the repository, so it
// returns the id's own digits and decodes nothing. Get and dam are its two names.
using System.Globalization;

internal static class StringTable
{
    public static string Get(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string dam(int id)
    {
        return Get(id);
    }
}
