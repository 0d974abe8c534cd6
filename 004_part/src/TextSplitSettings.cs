using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpConfig;

/// <summary>
/// Separator and trim characters used to split text, with built-in defaults that a settings file
/// can replace.
/// </summary>
internal static class TextSplitSettings
{
    public static string[] Names;
    public static string DefaultName;
    public static char[] ListSeparators;
    public static char[] TrimCharacters;

    static TextSplitSettings()
    {
        Names = new string[] { "", "", "", "" };
        DefaultName = "";
        ListSeparators = new char[] { ',', ';', '|', '~', '^', '\t' };
        // The defaults cover whitespace, quotes and punctuation, plus NUL, the unit and record
        // separators and the no-break space.
        TrimCharacters = new char[] { '+', ' ', '-', '_', '=', '\'', '"', '<', '>', ':', '?', '\t', '\n', '\r', '\0', '\u001E', '\u001F', '\u00A0' };
        if (File.Exists(ProgramPaths.cSplitConfigPath))
        {
            // A failure part way keeps whatever was already read; everything not yet read stays at
            // its default.
            try
            {
                var uConfiguration = Configuration.LoadFromFile(ProgramPaths.cSplitConfigPath);
                if (uConfiguration.Contains(Files.cConfigHead))
                {
                    var uSection = uConfiguration[Files.cConfigHead];
                    if (uSection.Contains(""))
                    {
                        Names = uSection[""].StringValueArray;
                    }
                    if (uSection.Contains(""))
                    {
                        DefaultName = uSection[""].StringValue;
                    }
                    if (uSection.Contains("") && uSection.Contains(""))
                    {
                        // Both keys must be present, and the file's list replaces the defaults
                        // rather than adding to them.
                        ListSeparators = MergeCharSets(uSection[""], uSection[""]);
                    }
                    if (uSection.Contains("") && uSection.Contains(""))
                    {
                        TrimCharacters = MergeCharSets(uSection[""], uSection[""]);
                    }
                }
            }
            catch
            {
            }
        }
    }

    /// <summary>
    /// Joins literal characters with characters given as numeric codes, so unprintable ones can be
    /// configured, e.g. chars ",;" and code 9 give ',', ';' and tab.
    /// </summary>
    public static char[] MergeCharSets(Setting uChars, Setting uCodes)
    {
        IEnumerable<char> tChars = uChars.StringValue;
        var tCodes = uCodes.IntValueArray.Select(uCode => (char)uCode);
        return tChars.Concat(tCodes).ToArray();
    }
}
