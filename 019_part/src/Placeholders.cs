/// <summary>
/// A fixed array of five strings: two StringTable values and three empty strings.
/// </summary>
static class Placeholders
{
	public readonly static string[] Values =
	{
		StringTable.IniDigitRootPath,
		StringTable.SQLite,
		string.Empty,
		string.Empty,
		string.Empty
	};
}
