// Stand-in for this folder's hidden-string accessor: the texts are not in the repository, so Decode
// returns the id's own digits. It decodes nothing.
using System.Globalization;

internal static class StringDecoder
{
    public static string Decode(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
