using System;




static class NumberParser
{
    /// <returns>
    /// true if the string is a valid unsigned decimal number.
    /// </returns>
    public static Boolean TryParseDecimal(String text, out Int64 value)
    {
        value = 0;

        for (Int32 index = 0, count = text.Length; index < count; index++)
        {
            Char c = text[index];

            if (c >= '0' && c <= '9')
            {
                // Each digit shifts the total one decimal place. For example, "42" gives 4, then
                // 4*10+2 = 42.
                value = 10 * value + c - '0';
            }
            else
            {
                // On failure, value is reset to 0 so callers never see a partial result.
                value = 0;

                return false;
            }
        }

        return true;
    }

    /// <returns>
    /// true if the string is a valid hexadecimal number.
    /// </returns>
    public static Boolean TryParseHex(String text, out Int64 value)
    {
        value = 0;

        // An empty string is rejected here.
        if (text.Length == 0)
        {
            return false;
        }

        for (Int32 index = 0, count = text.Length; index < count; index++)
        {
            Char c = text[index];

            if (c >= '0' && c <= '9')
            {
                // Each hex digit adds 4 bits. For example, "1F" gives 1, then (1<<4)+15 = 31.
                value = (value << 4) + c - '0';
            }
            else if (c >= 'A' && c <= 'F')
            {
                // 'A' is 65, so c-55 maps 'A' through 'F' to 10 through 15.
                value = (value << 4) + c - 55;
            }
            else if (c >= 'a' && c <= 'f')
            {
                // 'a' is 97, so c-87 maps 'a' through 'f' to 10 through 15.
                value = (value << 4) + c - 87;
            }
            else
            {
                value = 0;

                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Indicates whether a substring is a valid hexadecimal number.
    /// </summary>
    /// <param name="startIndex">
    /// Zero-based starting index of the substring.
    /// </param>
    /// <param name="value">
    /// Value of the hex string.
    /// </param>
    /// <returns>
    /// true if the string is a valid hexadecimal number.
    /// </returns>
    public static Boolean TryParseHexSpan(String text, Int32 startIndex, Int32 length, out Int64 value)
    {
        value = 0;

        // startIndex+length must not exceed text.Length, or text[startIndex] throws. A length of 0
        // returns true with value 0.
        for (Int32 end = startIndex + length; startIndex < end; startIndex++)
        {
            Char c = text[startIndex];

            if (c >= '0' && c <= '9')
            {
                value = (value << 4) + c - '0';
            }
            else if (c >= 'A' && c <= 'F')
            {
                value = (value << 4) + c - 55;
            }
            else if (c >= 'a' && c <= 'f')
            {
                value = (value << 4) + c - 87;
            }
            else
            {
                value = 0;

                return false;
            }
        }

        return true;
    }
}
