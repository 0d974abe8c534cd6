// Stand-in for this tool's hidden-string accessor: the strings' data is not in the repository, so every
// name returns the id's own digits and decodes nothing.
using System.Globalization;

internal static class StringTable {
	public static string Get(int id) {
		return id.ToString(CultureInfo.InvariantCulture);
	}

	public static string bzw(int id) => Get(id);

	public static string getTextForSystemIndexAsString(int id) => Get(id);
}
