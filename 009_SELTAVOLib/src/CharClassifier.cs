/// <summary>
/// Tests characters against ASCII ranges only (digits, letters of either case, both, hex digits),
/// so any non-ASCII letter or digit returns false.
/// </summary>
internal static class CharClassifier
{
    public static bool IsDigit(char c)
    {
        if (c >= '0')
        {
            return c <= '9';
        }
        return false;
    }

    public static bool IsLetter(char c)
    {
        // OR-ing 0x20 maps 'A'–'Z' onto 'a'–'z' and leaves lowercase alone, so one range check
        // covers both cases.
        c = (char)(c | 0x20u);
        if (c >= 'a')
        {
            return c <= 'z';
        }
        return false;
    }

    public static bool IsLetterOrDigit(char c)
    {
        if ((c < '0' || c > '9') && ((c = (char)(c | 0x20u)) < 'a' || c > 'z'))
        {
            return false;
        }
        return true;
    }

    public static bool IsHexDigit(char c)
    {
        if ((c < '0' || c > '9') && (c < 'A' || c > 'F') && (c < 'a' || c > 'f'))
        {
            return false;
        }
        return true;
    }
}
