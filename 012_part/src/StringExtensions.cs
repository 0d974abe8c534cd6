/*
 * String helpers for cleaning imported text, title-casing names and splitting delimited lines
 * whose fields may be quoted.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

// Extension methods
static class StringExtensions
{
    static readonly Regex WhitespaceRegex = new Regex(@"\s+", RegexOptions.Compiled);
    static readonly Regex QuoteRegex = new Regex(@""""" """, RegexOptions.Compiled);

    static readonly char[] TrimChars = new[] { '\'', '"', ' ', (char)0xa0, '\n', '\r', '\t' };

    /// <summary>
    /// Trimming runs on every call, and the flag steps then run in a fixed order. Control
    /// characters are removed before whitespace is hyphenated, so tabs and line breaks inside the
    /// text are deleted rather than turned into hyphens. HyphenateWhitespace is ignored when
    /// StripHyphens is set. With HyphenateWhitespace, " New  York " becomes "New-York". Null gives
    /// an empty string.
    /// </summary>
    public static string Sanitize(this string s, ConversionFlags options)
    {
        if (s == null)
            return string.Empty;

        s = s.Trim(TrimChars);

        if (options != 0)
        {
            if ((options & ConversionFlags.StripHyphens) != 0)
                s = s.Replace("-", null);

            if ((options & ConversionFlags.StripControlChars) != 0)
                s = new string(s.Where(c => !char.IsControl(c)).ToArray());

            if ((options & ConversionFlags.HyphenateWhitespace) != 0 && (options & ConversionFlags.StripHyphens) == 0)
                s = WhitespaceRegex.Replace(s, "-");
        }

        return s;
    }

    public static string ToTitleCase(this string s)
    {
        if (string.IsNullOrEmpty(s))
            return string.Empty;

        // Everything is lowercased, then the first character and each character that follows a
        // non-letter are uppercased. So "o'NEIL-smith" becomes "O'Neil-Smith" and "3rd" becomes
        // "3Rd".
        var chars = s.ToLowerInvariant().ToCharArray();
        chars[0] = char.ToUpperInvariant(chars[0]);

        for (int i = 1; i < chars.Length; i++)
        {
            if (!char.IsLetter(chars[i - 1]))
                chars[i] = char.ToUpperInvariant(chars[i]);
        }

        return new string(chars);
    }

    // Splits delimited text with quoted fields, so do not use string.Split(',')
    public static bool TrySplitQuoted(this string s, char c, out string[] result)
    {
        // Returns false with result null when a quoted field has no closing quote, and an empty
        // string gives an empty array. Quoted fields are returned without their quotes and may
        // contain the delimiter. s must not be null.
        result = null;
        int startIdx, end;

        var tokens = new System.Collections.Generic.List<string>(64);
        s = QuoteRegex.Replace(s, @""""" """);
        int max = s.Length - 1;

        // Must detect in-field delimiters
        for (startIdx = 0; startIdx < s.Length; startIdx++)
        {   
            if (s[startIdx] == '"')
            {
                // String quotes cannot be nested, so jump to end quote
                int j = startIdx + 1;
                end = s.IndexOf('"', j);

                if (end == -1)
                {
                    // invalid quotation (quoted field is missing matching end quote)
                    return false;
                }
                else
                {
                    tokens.Add(s.Substring(j, end - j));
                    // startIdx now sits on the character after the closing quote, normally the
                    // delimiter, which the loop increment then skips.
                    startIdx = end + 1;

                    // When that delimiter is the last character, stepping back one lets the next
                    // pass land on it and add the trailing empty field. For example, "\"a\","
                    // yields ["a", ""].
                    if (startIdx == max)
                        startIdx--;
                }
            }
            else if (s[startIdx] == c)
            {
                // A delimiter at the start of a field means the field is empty, so "a,,b" yields
                // ["a", "", "b"].
                tokens.Add(string.Empty);
            }
            else
            {
                // end stays 0 when no delimiter or quote follows. 0 can never be a real stop,
                // because the scan starts at startIdx + 1.
                end = 0;

                for (int u = startIdx + 1; u < s.Length; u++)
                {
                    if (s[u] == c || s[u] == '"')
                    {
                        end = u;
                        break;
                    }
                }

                if (end == 0)
                {
                    tokens.Add(s.Substring(startIdx));
                    break;
                }
                else
                {
                    tokens.Add(s.Substring(startIdx, end - startIdx));
                    // Leaving startIdx on the delimiter lets the loop increment step past it.
                    startIdx = end;
                } 
            }
        }

        // Fix a bizarre Split() behavior for trailing delimiters, e.g."this,is,string,with,empty,end," 
        if (s.EndsWith(c.ToString()) && !s.EndsWith(string.Concat("\"", c.ToString())))
            tokens.Add(string.Empty);


        result = tokens.ToArray();
        return true;
    }

    public static bool EqualsIgnoreCase(this string str, string value)
    {
        // Uses an ordinal, case-insensitive comparison. Two nulls compare equal, and the method
        // can be called on a null string.
        return string.Equals(str, value, StringComparison.OrdinalIgnoreCase);
    }
}
