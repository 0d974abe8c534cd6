/// <summary>
/// Reads unsigned decimal or hexadecimal integers from a whole string or from a range of start and
/// count characters. The Parse methods take the input as given and skip all character checks. Each
/// Try method stops at the first invalid character, sets result to 0 and returns false.
/// </summary>
internal static class NumberParser
{
    public static int ParseDigits(string text)
    {
        int result = 0;
        for (int index = 0, length = text.Length; index < length; index++)
        {
            // Each step shifts one decimal place, e.g. "123" gives ((1)*10+2)*10+3 = 123; an empty
            // string yields 0.
            result = result * 10 + text[index] - '0';
        }
        return result;
    }

    public static int ParseDigitsRange(string text, int start, int count)
    {
        int result = 0;
        // Reads text[start] through text[start+count-1]; a count of 0 returns 0.
        for (int end = start + count; start < end; start++)
        {
            result = result * 10 + text[start] - '0';
        }
        return result;
    }

    public static bool TryParseDigits(string text, out int result)
    {
        // An empty string succeeds with 0, unlike TryParseHex, which rejects it.
        result = 0;
        for (int index = 0, length = text.Length; index < length; index++)
        {
            char c = text[index];
            if (c >= '0' && c <= '9')
            {
                result = result * 10 + c - '0';
            }
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }

    public static bool TryParseDigitsRange(string text, int start, int count, out int result)
    {
        result = 0;
        for (int end = start + count; start < end; start++)
        {
            char c = text[start];
            if (c >= '0' && c <= '9')
            {
                result = result * 10 + c - '0';
            }
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }

    public static bool TryParseHex(string text, out int result)
    {
        result = 0;
        if (text.Length == 0)
        {
            return false;
        }
        for (int index = 0, length = text.Length; index < length; index++)
        {
            char c = text[index];
            if (c >= '0' && c <= '9')
            {
                result = (result << 4) + c - '0';
            }
            else if (c >= 'A' && c <= 'F')
            {
                // Subtracting '7' (55) maps 'A' (65) to 10; likewise 'W' (87) maps 'a' (97) to 10,
                // so "1F" gives (1<<4)+15 = 31.
                result = (result << 4) + c - '7';
            }
            else if (c >= 'a' && c <= 'f')
            {
                result = (result << 4) + c - 'W';
            }
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }

    public static bool TryParseHexRange(string text, int start, int count, out int result)
    {
        result = 0;
        // Unlike TryParseHex, a zero count is not rejected and returns true with 0.
        for (int end = start + count; start < end; start++)
        {
            char c = text[start];
            if (c >= '0' && c <= '9')
            {
                result = (result << 4) + c - '0';
            }
            else if (c >= 'A' && c <= 'F')
            {
                result = (result << 4) + c - '7';
            }
            else if (c >= 'a' && c <= 'f')
            {
                result = (result << 4) + c - 'W';
            }
            else
            {
                result = 0;
                return false;
            }
        }
        return true;
    }
}
