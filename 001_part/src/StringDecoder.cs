// Stand-in for this tool's hidden-string accessor: the strings are not in the repository, so it
// returns each id's own digits and decodes nothing.
using System.Globalization;

static class StringDecoder {
	public static string Decode(int id) {
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
