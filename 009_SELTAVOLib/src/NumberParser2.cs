/// <summary>
/// Parses unsigned digit strings into a long with no sign, whitespace or culture handling.
/// TryParseDecimal accepts only '0'–'9' and returns true with 0 for an empty string. The hex
/// overloads accept 0–9, A–F and a–f and shift four bits per digit, so "1F" gives 1, then 16+15=31.
/// Any other character sets result to 0 and returns false. Only the whole-string hex overload
/// rejects empty input, and the range overload reads from s[start] up to start+length.
/// </summary>
internal static class NumberParser2
{
	public static bool TryParseDecimal(string s, out long result)
	{
		result = 0L;
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			if (c >= '0' && c <= '9')
			{
				result = result * 10 + c - 48;
				continue;
			}
			result = 0L;
			return false;
		}
		return true;
	}

	public static bool TryParseHex(string s, out long result)
	{
		result = 0L;
		if (s.Length == 0)
		{
			return false;
		}
		for (int i = 0; i < s.Length; i++)
		{
			char c = s[i];
			if (c >= '0' && c <= '9')
			{
				result = (result << 4) + c - 48;
			}
			else if (c >= 'A' && c <= 'F')
			{
				result = (result << 4) + c - 55;
			}
			else if (c >= 'a' && c <= 'f')
			{
				result = (result << 4) + c - 87;
			}
			else
			{
				result = 0L;
				return false;
			}
		}
		return true;
	}

	public static bool TryParseHex(string s, int start, int length, out long result)
	{
		result = 0L;
		int num = start + length;
		while (start < num)
		{
			char c = s[start];
			if (c >= '0' && c <= '9')
			{
				result = (result << 4) + c - 48;
			}
			else if (c >= 'A' && c <= 'F')
			{
				result = (result << 4) + c - 55;
			}
			else if (c >= 'a' && c <= 'f')
			{
				result = (result << 4) + c - 87;
			}
			else
			{
				result = 0L;
				return false;
			}
			start++;
		}
		return true;
	}
}
