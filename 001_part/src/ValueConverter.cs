/// <summary>
/// Integer parsing through NumberParser2.
/// </summary>
static class ValueConverter {
	public static int ToInt(string text) => NumberParser2.ParseInt(text);

	public static bool TryParseInt(string text, int start, int length, out int value) => NumberParser2.TryParseDecimal(text, start, length, out value);
}
