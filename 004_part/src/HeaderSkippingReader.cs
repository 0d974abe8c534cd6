using System;
using System.IO;
using System.Linq;

/// <summary>
/// Only ReadLine is filtered; Read and ReadToEnd return raw text.
/// </summary>
internal sealed class HeaderSkippingReader : StreamReader
{
    private bool m_ShouldInjectDelimiter = true;

    public HeaderSkippingReader(string filePath)
        : base(filePath)
    {
    }

    public override string ReadLine()
    {
        string text = base.ReadLine();
        // The first "[GENERAL]" line becomes a comma delimiter directive. Later ones are dropped,
        // and the following line is returned unchecked.
        if (text != null && text.Equals("[GENERAL]"))
        {
            if (m_ShouldInjectDelimiter)
            {
                m_ShouldInjectDelimiter = false;
                return "[DELIMITER]Comma";
            }
            return base.ReadLine();
        }
        return text;
    }

    public static bool IsValidFile(string csqFileForValidation)
    {
        using StreamReader reader = File.OpenText(csqFileForValidation);
        string text = reader.ReadLine();
        string text2 = reader.ReadLine();
        // Seventeen '~' separators mean 18 fields in the first data line. Empty or one-line files
        // fail.
        return text != null && text.Equals("[GENERAL]") && text2 != null && text2.Count((char x) => x == '~') == 17;
    }
}
