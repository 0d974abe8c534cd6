// Stand-in for this tool's hidden-string accessor: the strings' data is not in the repository, so it returns the id's own digits and decodes nothing.
using System.Globalization;

internal static class ResourceStrings
{
	public static string Get(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
