// Stand-in for this tool's hidden-string accessor: the strings are not in the repository, so each id
// gives its own digits; nothing is decoded.
using System.Globalization;

internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
