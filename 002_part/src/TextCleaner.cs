using System.Linq;

internal enum TextCleanMode
{
    /// <summary>Trims blanks and DelimiterSettings' trim characters from both ends.</summary>
    Default,

    /// <summary>Keeps only the letters and digits.</summary>
    NonNumericAll
}

/// <summary>
/// Cleans typed filter input; blank input gives string.Empty.
/// </summary>
internal static class TextCleaner
{
    public static string Clean(string text, TextCleanMode mode)
    {
        if (string.IsNullOrWhiteSpace(text))
            return string.Empty;
        return mode == TextCleanMode.NonNumericAll
            ? new string(text.Where(char.IsLetterOrDigit).ToArray())
            : text.Trim().Trim(DelimiterSettings.trimChars);
    }

    public static string FunctionRemoveCustomChars(string text, TextCleanMode mode)
    {
        return Clean(text, mode);
    }
}
