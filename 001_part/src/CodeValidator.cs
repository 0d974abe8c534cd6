/// <summary>
/// Checks code and prefix strings: a code must parse to 91, 9191 or 910091, or to 0 with length 1;
/// a prefix needs an accepted tail and a four-digit head that is a key of RecordTables.entries.
/// </summary>
static class CodeValidator
{
    public static bool IsValidCode(string text, int length)
    {
        int value;
        if (ValueConverter.TryParseInt(text, 0, length, out value))
        {
            if (value == 0)
                return length == 1;
            switch (value)
            {
                case 91:
                case 9191:
                    return true;
            }
            return value == 910091;
        }
        return false;
    }

    public static bool IsValidPrefix(string text, int length)
    {
        if (length >= 4)
        {
            // Five characters need a trailing '0' and six a trailing "91", so "123491" checks key
            // 1234.
            if ((length == 4) || ((length == 5) && (text[4] == '0')) || ((length == 6) && (text[4] == '9') && (text[5] == '1')))
            {
                int value;
                if (ValueConverter.TryParseInt(text, 0, 4, out value))
                    return RecordTables.entries.ContainsKey(value);
            }
        }
        return false;
    }
}
