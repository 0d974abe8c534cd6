using System.Globalization;

/// <summary>
/// Stand-in for the folder's hidden-string accessor: the string data is not in the repository,
/// so each id gives back its own digits. Decrypt and cky are the two names the code calls it by.
/// </summary>
internal static class StringDecryptor
{
	public static string Decrypt(int id) => id.ToString(CultureInfo.InvariantCulture);

	public static string cky(int id) => Decrypt(id);
}
