/*
 * Parses reference text of a given kind into an ItemRef whose Value is a name from
 * LookupLoader.NameLookup, found by a base-36 key computed from the text. Kind 3 is handled first:
 * text of 12 or more characters that ConfigReader converts is replaced and reclassified. Shorter
 * text ending in a letter, whose preceding characters classify as 1, is resolved by EntryLookup
 * instead. The final kind decides whether a lookup happens, and Value stays empty when nothing is
 * found. FromPackedString rebuilds an item from text split on '~'.
 */
using System;

internal sealed class ItemRef : KeyedValueBase
{
    // Constructors
    private ItemRef()
    {
        this.Kind = 6;
    }

    // Methods
    public static bool TryParse(string text, int kind, out string normalized, out KeyedValueBase result)
    {
        normalized = string.Empty;
        result = null;
        int length;
        string converted;
        if (kind == 3)
        {
            length = text.Length;
            if (length >= 12 && ConfigReader.TryConvert(text, out converted))
            {
                text = converted;
                kind = EntryLookup.ClassifyChars(converted);
            }
            else
            {
                // Unconverted kind-3 text under 4 characters fails; other unconverted kind-3 text
                // that is not resolved falls through and is accepted with an empty name.
                if (length < 4)
                {
                    return false;
                }
                length -= 1;
                if ((char.IsLetter(text[length])))
                {
                    string digits = text.Substring(0, length);
                    if (EntryLookup.ClassifyChars(digits) == 1)
                    {
                        return EntryLookup.ResolveDigits(digits, out normalized, out result);
                    }
                }
            }
        }
        string name = string.Empty;
        string found;
        switch (kind)
        {
            case 2:
                if (LookupLoader.NameLookup.TryGetValue(ComputeKey(text), out found))
                {
                    name = found;
                }
                break;
            case 6:
            case 7:
                // For kinds 6 and 7, text with a dash at index 2 is looked up by the part after
                // the dash. Text without one fails only when it ends with the string-table suffix.
                if (text.Length > 3 && text[2] == '-')
                {
                    if (LookupLoader.NameLookup.TryGetValue(ComputeKey(text.Substring(3)), out found))
                    {
                        name = found;
                    }
                }
                else if (text.EndsWith(StringTable.Get(1064364547)))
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
        normalized = text;
        ItemRef item = new ItemRef();
        item.Value = name;
        result = item;
        return true;
    }
    /// <summary>
    /// Folds the characters in base 36: 'A'..'Z' and 'a'..'z' both map to 25..0, so case is
    /// ignored, and '0'..'9' map to 26..35. For example, "BA" gives 24*36+25 = 889. Any other
    /// character returns -1.
    /// </summary>
    private static long ComputeKey(string text)
    {
        long key = 0L;
        for (int index = 0; index < text.Length; index++)
        {
            char current = text[index];
            int digit;
            if (current >= 'A' && current <= 'Z')
            {
                digit = 90 - current;
            }
            else if (current >= '0' && current <= '9')
            {
                digit = ((current) - 22);
            }
            else
            {
                if (current < 'a' || current > 'z')
                {
                    return -1L;
                }
                digit = 122 - current;
            }
            key = key * 36L + digit;
        }
        return key;
    }
    public override string ToString()
    {
        return string.Format(StringTable.Get(1064369802), this.Key, this.Value);
    }
    public static ItemRef FromPackedString(string text)
    {
        // Text without '~' makes parts[1] throw IndexOutOfRangeException.
        string[] parts = (text).Split('~');
        ItemRef item = new ItemRef();
        item.Key = NumberParser2.ParseInt(parts[0]);
        item.Value = parts[1];
        return item;
    }
}
