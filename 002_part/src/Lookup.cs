/*
 * A static constructor first sets default column names, default sheet, separators and trim
 * characters. It then overrides each one from the dirs section of the delimiter config file, but
 * only for keys that are present. Separators and trim characters are replaced only when both a
 * text key and a codes key exist; ReadCharSet merges the two. An exception stops any further
 * overrides but keeps those already applied. TextEventArgs carries a single message string with an
 * event.
 */
using SharpConfig;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Holds the delimiter, trim and column settings used when reading exports
/// </summary>
internal static class DelimiterSettings
{
    /// <summary>
    /// Public mutable fields, filled by the static constructor before their first use.
    /// </summary>
    public static string[] columnNames;
    public static string defaultSheet;
    public static char[] separators;
    public static char[] trimChars;

    static DelimiterSettings()
    {
        columnNames = new string[] { StringTable.Get(221386147), StringTable.Get(221386323), StringTable.Get(221386310), StringTable.Get(221386357) };
        defaultSheet = StringTable.Get(221386337);
        separators = new char[] { ',', ';', '|', '~', '^', '\t' };
        trimChars = new char[] { '+', ' ', '-', '_', '=', '\'', '"', '<', '>', ':', '?', '\t', '\n', '\r', '\0', '\u001E', '\u001F', '\u00A0' };

        if (File.Exists(FilePaths.DelimiterConfigPath))
        {
            try
            {
                Configuration config = Configuration.LoadFromFile(FilePaths.DelimiterConfigPath);
                if (config.Contains("dirs"))
                {
                    Section section = config["dirs"];
                    if (section.Contains(StringTable.Get(221386241)))
                    {
                        columnNames = section[StringTable.Get(221386241)].StringValueArray;
                    }
                    if (section.Contains(StringTable.Get(221386293)))
                    {
                        defaultSheet = section[StringTable.Get(221386293)].StringValue;
                    }
                    // Both keys must be present, or the default separators stay in place.
                    if (section.Contains(StringTable.Get(221386279)) && section.Contains(StringTable.Get(221386460)))
                    {
                        separators = ReadCharSet(section[StringTable.Get(221386279)], section[StringTable.Get(221386460)]);
                    }
                    if (section.Contains(StringTable.Get(221386484)) && section.Contains(StringTable.Get(221386469)))
                    {
                        trimChars = ReadCharSet(section[StringTable.Get(221386484)], section[StringTable.Get(221386469)]);
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Combines the characters of a text setting with the characters given by a setting of character codes
    /// </summary>
    public static char[] ReadCharSet(Setting chars, Setting codes)
    {
        // For text ",;" and codes [9] the result is ',', ';', '\t': text characters first, then
        // codes, with duplicates kept.
        IEnumerable<char> textChars = chars.StringValue;
        IEnumerable<char> codeChars = codes.IntValueArray.Select(code => (char)code);
        return textChars.Concat(codeChars).ToArray();
    }
}

/// <summary>
/// Event data that carries one read-only message string.
/// </summary>
internal sealed class TextEventArgs : EventArgs
{
    public readonly string Message;

    public TextEventArgs(string message)
    {
        Message = message;
    }
}
