/*
 * TryParse maps a string and a numeric code to the string to keep and a TaggedValue whose Text is
 * a country code from CountryCodes.ByKey, or empty. After the code-3 rewrite, codes 2, 6 and 7
 * look up a base-36 key, codes 3 and 5 pass through, and any other code fails.
 */
using System;

internal sealed class TaggedValue : ChoiceBase
{
    private TaggedValue()
    {
        Kind = 6;
    }

    public static bool TryParse(string str, int code, out string outString, out ChoiceBase intlUsType)
    {
        outString = string.Empty;
        intlUsType = null;

        // Code 3 is checked again here: strings of 12 or more characters that KeyShortForms.TryGetShortKey accepts are
        // replaced and re-coded, and shorter ones with a trailing letter are retried without it.
        if (code == 3)
        {
            int length = str.Length;
            if (length >= 12 && KeyShortForms.TryGetShortKey(str, out var did))
            {
                str = did;
                code = KeyKinds.KindOf(did);
            }
            else
            {
                if (length < 4)
                {
                    return false;
                }

                // When the last character is not a letter, or KindOf(trimmed) is not 1, control
                // reaches the switch with code 3, which accepts str unchanged.
                length--;
                if (char.IsLetter(str[length]))
                {
                    var trimmed = str.Substring(0, length);
                    if (KeyKinds.KindOf(trimmed) == 1)
                    {
                        return KeyKinds.TryParse(trimmed, out outString, out intlUsType);
                    }
                }
            }
        }

        string isoCode = String.Empty;
        switch (code)
        {
            case 2:
                if (CountryCodes.ByKey.TryGetValue(ToBase36Key(str), out var isoCode2))
                {
                    isoCode = isoCode2;
                }
                break;
            case 6:
            case 7:
                // The country part follows a two-character prefix and a dash, e.g. "AB-XY" looks
                // up "XY".
                if (str.Length > 3 && str[2] == '-')
                {
                    if (CountryCodes.ByKey.TryGetValue(ToBase36Key(str.Substring(3)), out var isoCode3))
                    {
                        isoCode = isoCode3;
                    }
                }
                else if (str.EndsWith(ResourceText.csz(1263256837)))
                {
                    return false;
                }
                break;
            case 3:
            case 5:
                break;
            default:
                return false;
        }

        outString = str;
        intlUsType = new TaggedValue {Text = isoCode};
        return true;
    }

    /// <summary>
    /// Each character becomes a digit: letters count down from Z in either case (Z=0, A=25), and
    /// '0'..'9' become 26..35 through ch - 22. The digits accumulate most significant first, e.g.
    /// "Z1" gives 0*36+27 = 27. Any other character returns -1.
    /// </summary>
    private static long ToBase36Key(string text)
    {
        long num = 0;
        for (var index = 0; index < text.Length; ++index)
        {
            char ch = text[index];
            int num2;
            if (ch >= 'A' && ch <= 'Z')
            {
                num2 = 'Z' - ch;
            }
            else if (ch >= '0' && ch <= '9')
            {
                num2 = ch - 22;
            }
            else
            {
                if (ch < 'a' || ch > 'z')
                    return -1;
                num2 = 'z' - ch;
            }
            num = num * 36L + num2;
        }
        return num;
    }

    public override string ToString()
    {
        return string.Format(ResourceText.csz(1263260002), Number, Text);
    }

    public static TaggedValue Deserialize(string str)
    {
        // The part before the first '~' gives Number and the part after it gives Text; a string
        // without '~' throws at index 1.
        return new TaggedValue {Number = NumberParser.ParseDigits(str.Split('~')[0]), Text = str.Split('~')[1]};
    }
}
