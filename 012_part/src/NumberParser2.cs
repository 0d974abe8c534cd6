/// <summary>
/// Fast integer parsers with no sign, whitespace or overflow handling; digits are accumulated left
/// to right, e.g. "123" gives ((1*10)+2)*10+3.
/// </summary>
internal static class NumberParser2
{
    /// <summary>
    /// Converts a string representation of a decimal integer into its equivalent 32-bit signed integer.
    /// Assumes the specified data is valid.
    /// </summary>
    public static int ParseInt(string s)
    {
        // Any character is used as a digit offset from '0', so invalid input yields a wrong number
        // rather than an error; an empty string yields 0.
        int result = 0;
        for (int i = 0, n = s.Length; i < n; ++i)
            result = (result * 10) + (s[i] - '0');
        return result;
    }
    /// <summary>
    /// same as above method, but only parses a portion of the data based
    /// on the provided start and length
    /// </summary>
    public static int ParseInt(string s, int start, int length)
    {
        int result = 0;
        // Reads s[start] through s[start + length - 1]; the range must lie within the string.
        for (int i = start, n = start + length; i < n; ++i)
            result = (result * 10) + (s[i] - '0');
        return result;
    }
    /// <summary>
    /// Attempts to convert a string representation of a decimal integer into its equivalent 32-bit signed integer.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParseDecimal(string s, out int result)
    {
        // An empty string returns true with result 0.
        result = 0;
        for (int i = 0, n = s.Length; i < n; ++i)
        {
            char c = s[i];
            // Overflow is not detected: more than nine or ten digits wrap around silently.
            if (c >= '0' && c <= '9')
                result = (result * 10) + (c - '0');
            else
            {
                // On failure the out value is reset to 0 so callers never see a partial result.
                result = 0;
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// same as above method, but only parses a portion of the data based
    /// on the provided start and length
    /// </summary>
    public static bool TryParseDecimal(string s, int start, int length, out int result)
    {
        result = 0;
        for (int i = start, n = start + length; i < n; ++i)
        {
            char c = s[i];
            if (c >= '0' && c <= '9')
                result = (result * 10) + (c - '0');
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// Attempts to convert a string representation of a hex integer into its equivalent 32-bit signed integer.
    /// The return value indicates whether the conversion succeeded.
    /// </summary>
    public static bool TryParseHex(string s, out int result)
    {
        // Unlike the decimal version, an empty string is rejected here.
        if (s.Length == 0)
        {
            result = 0;
            return false;
        }
        result = 0;
        int cch = s.Length;
        for (int i = 0; i < cch; ++i)
        {
            char c = s[i];
            // Each digit shifts in four bits, e.g. "1F" gives (1 << 4) + 15 = 31; more than eight
            // digits push the high digits out.
            if (c >= '0' && c <= '9')
                result = (result << 4) + (c - '0');
            else if (c >= 'A' && c <= 'F')
                result = (result << 4) + 10 + (c - 'A');
            else if (c >= 'a' && c <= 'f')
                result = (result << 4) + 10 + (c - 'a');
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// same as above method, but only parses a portion of the data based
    /// on the provided start and length
    /// </summary>
    public static bool TryParseHex(string s, int start, int length, out int result)
    {
        // A zero length returns true with result 0, unlike the whole-string overload.
        result = 0;
        for (int i = start, n = start + length; i < n; ++i)
        {
            char c = s[i];
            if (c >= '0' && c <= '9')
                result = (result << 4) + (c - '0');
            else if (c >= 'A' && c <= 'F')
                result = (result << 4) + 10 + (c - 'A');
            else if (c >= 'a' && c <= 'f')
                result = (result << 4) + 10 + (c - 'a');
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }
}
