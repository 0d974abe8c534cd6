// Stand-in for this tool's hidden-string accessor: the strings' data is not in the repository, so
// the numeric overloads return the id's own digits and the string overload returns its argument;
// it decodes nothing.
using System.Globalization;

internal static class StringDecoder
{
	public static string byz(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}

	public static string Decode(int id)
	{
		return byz(id);
	}

	public static string Decode(string cipherText)
	{
		return cipherText;
	}
}
