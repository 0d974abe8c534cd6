using System.Globalization;

/// <summary>
/// Stand-in for this tool's hidden-string accessor: the real texts are not in the repository, so
/// each id comes back as its own digits. It decodes nothing.
/// </summary>
internal static class ResourceStrings
{
	public static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);
}
