/*
 * Two checks on the leading decimal digits of a code string; neither keeps any state.
 */
using System.Runtime.CompilerServices;

internal static class CodeChecks
{
	public static bool IsValidCode(string code, int length)
	{
		if (CodeParser.TryParseDecimal(code, 0, length, out var value))
		{
			if (value == 0)
			{
				// A parsed zero passes only for a one-character string, so a longer all-zero
				// prefix fails.
				return length == 1;
			}
			switch (value)
			{
				case 91: case 9191:
				return true;
			}
			return value == 910091;
		}
		return false;
	}
	public static bool IsRegisteredCode(string code, int length)
	{
		if (length >= 4)
		{
			// Accepted shapes are exactly 4 characters, 5 ending in '0', or 6 ending in "91"; the
			// first four digits are the registry key.
			if (length == 4 || (length == 5 && code[4] == '0' || length == 6 && code[4] == '9' && code[5] == '1'))
			{
				if (CodeParser.TryParseDecimal(code, 0, 4, out var prefix))
				{
					return CodeRegistry.Prefixes.ContainsKey(prefix);
				}
			}
		}
		return false;
	}
}
