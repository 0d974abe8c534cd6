/// <summary>
/// The characters trimmed from cell text: the ASCII white space plus the no-break, zero-width
/// and byte-order-mark spaces that spreadsheet exports leave behind.
/// </summary>
internal static class TrimCharacters
{
	public static readonly char[] PROPER_WHITE_SPACE = { ' ', '\t', '\r', '\n', '\v', '\f', '\u00A0', '\u200B', '\uFEFF' };
}
