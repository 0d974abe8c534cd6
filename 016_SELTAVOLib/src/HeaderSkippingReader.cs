/*
 * A StreamReader whose ReadLine returns only the first header line, drops every later header, and
 * drops every line starting with a second prefix. A static helper checks whether a marker appears
 * in a file's first three lines.
 */
using Generic_Tools;
using System;
using System.IO;

sealed class HeaderSkippingReader : StreamReader
{
    private bool isFirstHeader = true;

    public HeaderSkippingReader(string path)
        : base(path)
    {
    }

    public override string ReadLine()
    {
        // Loops until it finds a line to return, so a run of skipped lines is consumed in one
        // call; null means the stream has ended.
        while (true)
        {
            string line = base.ReadLine();
            if (line is null)
            {
                return null;
            }
            else if (line.StartsWith(StringDecryptor.cky(-291160428), StringComparison.Ordinal))
            {
                // Later header lines fall through and the loop continues, so callers see only the
                // first one.
                if (isFirstHeader)
                {
                    isFirstHeader = false;
                    return line;
                }
            }
            else if (!line.StartsWith(StringDecryptor.cky(-291160412), StringComparison.Ordinal))
            {
                return line;
            }
        }
    }

    public static bool ContainsMarker(string path)
    {
        using (StreamReader reader = File.OpenText(path))
        {
            // Only the first three lines are searched, ignoring case; a shorter file stops at its
            // end.
            for (int i = 0; i < 3; i++)
            {
                string line = reader.ReadLine();
                if (line is null)
                {
                    break;
                }
                else if (line.IndexOf(StringDecryptor.cky(-291160389), StringComparison.OrdinalIgnoreCase) != -1)
                {
                    return true;
                }
            }
        }

        return false;
    }
}
