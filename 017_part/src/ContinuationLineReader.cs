using System.IO;

/// <summary>
/// Patches StreamReader.ReadLine by concatenating two lines if the first line ends with the escape marker.
/// </summary>
internal sealed class ContinuationLineReader : StreamReader
{
    public ContinuationLineReader(string path) : base(path)
    {
    }

    /// <summary>
    /// Read a line from the file. If the line ends with the escape marker, append the next line immediately following it.
    /// </summary>
    /// <returns>The concatenated line if the first line ends with the escape marker (without the first character of the next line), or the first line otherwise.</returns>
    public override string ReadLine()
    {
        string line = base.ReadLine();
        // The next line is read even when it turns out empty, so an empty continuation line is
        // consumed without adding anything.
        if (line != null && line.EndsWith(oo.dav(-2043361059)))
        {
            var next = base.ReadLine();
            if (next != null && next.Length > 0)
            {
                // Only one following line is joined per call, and its first character is dropped
                // before appending.
                line += next.Substring(1);
            }
        }
        return line;
    }

    /// <summary>
    /// Determines whether one of the first three lines of the file equals the marker.
    /// </summary>
    /// <param name="path">The file path.</param>
    /// <returns>True if the marker was found.</returns>
    public static bool HasMarkerInHeader(string path)
    {
        using (var file = File.OpenText(path))
        {
            // check only the first 3 lines
            for (var i = 0; i < 3; ++i)
            {
                var line = file.ReadLine();

                // At most three lines are read; a shorter file stops at its end, and surrounding
                // whitespace is ignored in the comparison.
                if (line == null)
                {
                    break;
                }
                else if (line.Trim() == oo.dav(-2043361044))
                {
                    return true;
                }
            }
        }

        return false;
    }
}
