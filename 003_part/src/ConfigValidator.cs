using System.Globalization;

internal static class ConfigValidator
{
	/// <summary>Refuses every key (version 0): the key format is not in the repository.</summary>
	public static bool HasValidKeyFormat(string key, out int version)
	{
		version = 0;
		return false;
	}

	/// <summary>
	/// The file of one operator database in the database folder, e.g. "001_16.db" for codes 1 and 16.
	/// </summary>
	public static string GetDatabaseName(int mcc, int mnc, string fileType)
	{
		return string.Format(CultureInfo.InvariantCulture, "{0:D3}_{1:D2}{2}", mcc, mnc, fileType);
	}
}
