/// <summary>
/// Classifies a char by plain ASCII ranges, without culture rules, as a digit, a letter of either
/// case, a letter or digit, or a hex digit.
/// </summary>
internal static class CharClassifier
{
    public static bool IsDigit(char ch)
    {
        return ch >= '0' && ch <= '9';
    }

    public static bool IsAsciiLetter(char ch)
    {
        // OR with 0x20 maps 'A'..'Z' onto 'a'..'z', so one range test covers both cases, e.g. 'Q'
        // (0x51) becomes 'q' (0x71).
        ch |= ' ';
        return ch >= 'a' && ch <= 'z';
    }

    public static bool IsAsciiLetterOrDigit(char ch)
    {
        if (ch >= '0' && ch <= '9')
        {
            return true;
        }
        ch |= ' ';
        return ch >= 'a' && ch <= 'z';
    }

    public static bool IsHexDigit(char ch)
    {
        return ch >= '0' && ch <= '9' || ch >= 'A' && ch <= 'F' || ch >= 'a' && ch <= 'f';
    }
}
