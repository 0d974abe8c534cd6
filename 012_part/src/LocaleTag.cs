/*
 * Holds a four-part tag that is looked up from a pair of numeric codes. The codes are parsed
 * either from a fixed-width digit prefix or from two separated numbers, and the result always
 * comes from LocaleTagRegistry.TryGet.
 */
using System;

internal sealed class LocaleTag
{
    public readonly int Major, Minor;
    public readonly int Build, Revision;
        
    public LocaleTag(int major, int minor, int build, int revision)
    {
        this.Major = major;
        this.Minor = minor;
        this.Build = build;
        this.Revision = revision;
    }
        
    public static char[] Separators = new[] { '-', '_' };

    public static bool TryParse(string source, out LocaleTag val)
    {
        int skipped;
        return TryParse(source, out val, out skipped);
    }

    /// <summary>
    /// Reads a fixed-width prefix in which digits 0-2 must be 404 or 405, and digits 3-4 are then
    /// tried as the second code. Only for 405 is a three-digit second code (digits 3-5) tried when
    /// the two-digit one is not registered. skipped reports how many characters were consumed. For
    /// example, "405123" first tries (405, 12) and, if that is unregistered, tries (405, 123) and
    /// sets skipped to 6.
    /// </summary>
    public static bool TryParse(string source, out LocaleTag val, out int skipped)
    {
        val = null;
        skipped = 0;

        // Fewer than five characters cannot hold both the three-digit and the two-digit code.
        if (source == null || source.Length < 5)
        {
            return false;
        }

        int a;

        if (NumberParser2.TryParseDecimal(source, 0, 3, out a))
        {
            if (a == 404 || a == 405)
            {
                int b;
                if (NumberParser2.TryParseDecimal(source, 3, 2, out b))
                {
                    if (LocaleTagRegistry.TryGet(a, b, out val))
                    {
                        skipped = 5;
                        return true;
                    }

                    if (a == 405 && source.Length > 5 && NumberParser2.TryParseDecimal(source, 3, 3, out b))
                    {
                        if (LocaleTagRegistry.TryGet(a, b, out val))
                        {
                            skipped = 6;
                            return true;
                        }
                    }
                }
            }
        }

        return false;
    }

    // format e.g. "604_929" or "500-929" i.e. hyphen or underscore separating the parts
    public static bool TryParseSplit(string source, out LocaleTag val)
    {
        val = null;
        // Parts beyond the second are ignored, so "604_929_1" is read like "604_929". source must
        // not be null.
        var values = source.Split(Separators);

        int a, b;
        return values.Length >= 2 &&
               NumberParser2.TryParseDecimal(values[0], out a) && 
               NumberParser2.TryParseDecimal(values[1], out b) &&
               LocaleTagRegistry.TryGet(a, b, out val);
    }
}
