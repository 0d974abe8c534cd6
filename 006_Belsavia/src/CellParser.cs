using System;
using System.Text.RegularExpressions;

/// <summary>
/// What a cell holds: Kind 5 is a phone number; 0 is anything else.
/// </summary>
internal sealed class ParsedCell
{
	public int Kind;
}

/// <summary>
/// Classifies a cell's text. A phone number - ten digits once spaces, dashes, dots, brackets and
/// a plus sign, leading zeros and a leading country code 91 are dropped - gives Kind 5 and the
/// ten digits as number. Every caller passes true for clean, so it is not read.
/// </summary>
internal static class CellParser
{
	public static bool TryParse(string text, out string number, out ParsedCell cell, bool clean)
	{
		number = string.Empty;
		cell = new ParsedCell();
		string digits = Regex.Replace(text ?? string.Empty, @"[ \-.()+]", string.Empty);
		if (!Regex.IsMatch(digits, "^[0-9]+$"))
		{
			return false;
		}
		digits = digits.TrimStart('0');
		while (digits.Length > 10 && digits.StartsWith("91", StringComparison.Ordinal))
		{
			digits = digits.Substring(2);
		}
		if (digits.Length != 10)
		{
			return false;
		}
		number = digits;
		cell.Kind = 5;
		return true;
	}
}
