using System.Globalization;
using System.Text.RegularExpressions;

internal static class ConfigValidator
{
	/// <summary>
	/// A map key reads "yyMM-" followed by 20 to 64 letters, digits, '_' or '-': the four digits
	/// give the key's version (2403 for March 2024). For any other text the version is 0.
	/// </summary>
	static readonly Regex KeyPattern = new Regex(@"^(\d{2})(0[1-9]|1[0-2])-[A-Za-z0-9_\-]{20,64}$", RegexOptions.CultureInvariant);

	public static bool HasValidKeyFormat(string key, out int version)
	{
		version = 0;
		Match match = KeyPattern.Match(key ?? string.Empty);
		if (!match.Success)
		{
			return false;
		}
		version = int.Parse(match.Groups[1].Value + match.Groups[2].Value, CultureInfo.InvariantCulture);
		return true;
	}

	/// <summary>
	/// The file of one operator database in the database folder, e.g. "001_16.db" for codes 1 and 16.
	/// </summary>
	public static string GetDatabaseName(int mcc, int mnc, string fileType)
	{
		return string.Format(CultureInfo.InvariantCulture, "{0:D3}_{1:D2}{2}", mcc, mnc, fileType);
	}
}
