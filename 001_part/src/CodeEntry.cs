/*
 * Accepts or rejects a code string by its kind and wraps accepted codes in a CodeEntry whose
 * Suffix comes from SuffixTable when a key matches, while Parse rebuilds one from "number~suffix"
 * text. Kind 3 codes are first narrowed, either by extraction with a recomputed kind or by handing
 * a trimmed code to CodeResolver.
 */
using System;

using PhoneNumbers;

sealed class CodeEntry : EntryBase
{
    CodeEntry()
    {
        Kind = 6;
    }

    public static bool TryParse(string code, int kind, out string normalized, out EntryBase entry)
    {
        normalized = string.Empty;
        entry = null;
        int length;
        string extracted, trimmed;
        if (kind == 3)
        {
            length = code.Length;
            if ((length >= 12) && CodeExtractor.TryExtract(code, out extracted))
            {
                code = extracted;
                kind = CodeResolver.GetKind(extracted);
            }
            else
            {
                if (length < 4)
                    return false;
                // Codes of 12 or more characters whose extraction fails also land here; a trailing
                // letter is dropped and the rest is retried as kind 1.
                length--;
                if (char.IsLetter(code[length]))
                {
                    trimmed = code.Substring(0, length);
                    if (CodeResolver.GetKind(trimmed) == 1)
                        return CodeResolver.TryResolve(trimmed, out normalized, out entry);
                }
            }
        }
        string suffix = string.Empty;
        string found;
        switch (kind)
        {
            case 2:
                if (SuffixTable.ByKey.TryGetValue(Encode(code), out found))
                    suffix = found;
                break;

            case 6:
            case 7:
                // A dash at index 2 marks a suffix key, so "AB-XYZ" looks up Encode("XYZ");
                // without the dash, codes ending in PM01 are rejected.
                if ((code.Length > 3) && (code[2] == '-'))
                {
                    if (SuffixTable.ByKey.TryGetValue(Encode(code.Substring(3)), out found))
                        suffix = found;
                }
                else if (code.EndsWith("PM01"))
                    return false;
                break;

            case 3:
            case 5:
                break;

            default:
                return false;
        }
        normalized = code;
        entry = new CodeEntry() { Suffix = suffix };
        return true;
    }

    /// <summary>
    /// Base-36 digits: Z..A and z..a give 0..25 and 0..9 give 26..35, so "Z1" is 0*36+27 = 27; any
    /// other character yields -1.
    /// </summary>
    static long Encode(string text)
    {
        var result = 0L;
        for (int i = 0; i < text.Length; i++)
        {
            var c = text[i];
            int digit;
            if (c >= 'A' && c <= 'Z')
                digit = 'Z' - c;
            else if (c >= '0' && c <= '9')
                digit = c - 22;
            else if (c >= 'a' && c <= 'z')
                digit = 'z' - c;
            else
                return -1;
            result = result * 36 + digit;
        }
        return result;
    }

    public override string Describe()
    {
        return string.Format("{0}, {1: yyyy/MM/dd}", Number, Suffix);
    }

    public static CodeEntry Parse(string text)
    {
        // Text without a '~' leaves one part, and parts[1] then throws.
        var parts = text.Split('~');
        return new CodeEntry() { Number = ValueConverter.ToInt(parts[0]), Suffix = parts[1] };
    }
}
