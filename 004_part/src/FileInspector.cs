using System.Text;

/// <summary>
/// What a token was identified as; Kind 5 is a subscriber number.
/// </summary>
internal abstract class FileTypeInfo
{
    public int Kind;
    public int Code;
    public string Text;
}

internal static class FileInspector
{
    private sealed class SubscriberNumber : FileTypeInfo
    {
    }

    /// <summary>
    /// A token is a subscriber number (Kind 5) when, without the trim characters of
    /// TextSplitSettings at its ends, it is 3 to 15 digits (15 being the longest international
    /// number): "+84912345678" gives "84912345678". Anything else is not identified. The one caller
    /// passes false for the last argument; nothing shows what true would change.
    /// </summary>
    public static bool TryIdentify(string input, out string normalized, out FileTypeInfo info, bool reserved)
    {
        var text = input.Trim(TextSplitSettings.TrimCharacters);
        normalized = null;
        info = null;
        if (text.Length < 3 || text.Length > 15)
        {
            return false;
        }
        foreach (var c in text)
        {
            if (c < '0' || c > '9')
            {
                return false;
            }
        }
        normalized = text;
        info = new SubscriberNumber { Kind = 5, Text = text };
        return true;
    }
}

internal static class TextFileHelper
{
    /// <summary>
    /// Readies pasted text for splitting on spaces: Unicode text is composed (NFC), and line breaks,
    /// tabs and other whitespace become spaces.
    /// </summary>
    public static string ConvertText(string text, TextEncoding encoding)
    {
        if (encoding == TextEncoding.Unicode)
        {
            text = text.Normalize(NormalizationForm.FormC);
        }
        var chars = text.ToCharArray();
        for (var i = 0; i < chars.Length; i++)
        {
            if (char.IsWhiteSpace(chars[i]) || char.IsControl(chars[i]))
            {
                chars[i] = ' ';
            }
        }
        return new string(chars);
    }
}
