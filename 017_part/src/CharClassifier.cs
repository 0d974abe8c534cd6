/// <summary>
/// Character classification functions used when parsing strings.
/// </summary>
internal static class CharClassifier
{
    /// <summary>
    /// Whether the character is a decimal digit.
    /// </summary>
    public static bool IsDigit(char c)
    {
        // 48 to 57 are '0' to '9', so digits outside ASCII are rejected.
        return c >= 48U && c <= 57U;
    }

    /// <summary>
    /// Whether the character is a basic latin letter.
    /// </summary>
    public static bool IsLetter(char c)
    {
        // OR-ing with 32 maps 'A' to 'Z' (65 to 90) onto 'a' to 'z' (97 to 122), and no other
        // character lands in that range. The change affects only the local copy.
        c = (char)(c | 32);

        return c >= 97U && c <= 122U;
    }

    /// <summary>
    /// Whether the character is a basic latin letter or decimal digit.
    /// </summary>
    public static bool IsLetterOrDigit(char c)
    {
        // digits
        if (c >= 48U && c <= 57U)
        {
            return true;
        }

        // letters
        c = (char)(c | 32);

        return c >= 97U && c <= 122U;
    }

    /// <summary>
    /// Whether the character is an ASCII hex digit.
    /// </summary>
    public static bool IsHexDigit(char c)
    {
        // digits and hex letters in either case
        if ((c >= 48U && c <= 57U) || (c >= 65U && c <= 70U) || (c >= 97U && c <= 102U))
        {
            // 65 to 70 and 97 to 102 are 'A' to 'F' and 'a' to 'f'.
            return true;
        }

        return false;
    }
}
