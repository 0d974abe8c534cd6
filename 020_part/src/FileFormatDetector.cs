using System;
using System.IO;
using System.Linq;
using System.Text;

/// <summary>
/// Tells CSV from other files by their first bytes (the one caller asks only that). Text whose
/// first lines all hold the same number of one of ParserSettings.FieldSeparators is CSV.
/// </summary>
internal static class FileFormatDetector
{
    private const int HeadLength = 4096;

    /// <summary>
    /// False when the file can't be read; otherwise true, with CSV or Unknown.
    /// </summary>
    public static bool TryDetect(string path, out FileFormat format)
    {
        format = FileFormat.Unknown;

        byte[] head;
        try
        {
            using (var stream = File.OpenRead(path))
            {
                head = new byte[Math.Min(HeadLength, stream.Length)];
                var read = 0;
                while (read < head.Length)
                {
                    var count = stream.Read(head, read, head.Length - read);
                    if (count == 0)
                    {
                        break;
                    }

                    read += count;
                }
            }
        }
        catch (Exception exception) when (exception is IOException || exception is UnauthorizedAccessException || exception is ArgumentException || exception is NotSupportedException)
        {
            return false;
        }

        var text = Encoding.UTF8.GetString(head).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
        if (IsDelimited(text, head.Length == HeadLength))
        {
            format = FileFormat.CSV;
        }

        return true;
    }

    private static bool IsDelimited(string text, bool truncated)
    {
        var lines = text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None).ToList();
        if (truncated && lines.Count > 1)
        {
            // The last line may be cut off by the head length.
            lines.RemoveAt(lines.Count - 1);
        }

        lines = lines.Where(line => line.Trim().Length != 0).Take(5).ToList();
        if (lines.Count == 0 || lines.Any(line => line.Contains('\0')))
        {
            return false;
        }

        return ParserSettings.FieldSeparators.Any(separator =>
        {
            var count = lines[0].Count(character => character == separator);
            return count != 0 && lines.All(line => line.Count(character => character == separator) == count);
        });
    }
}
