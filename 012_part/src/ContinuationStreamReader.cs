/*
 * Reads text in which a physical line ending in a marker string continues on the next line:
 * ReadLine appends the next line minus its first character and keeps the marker. ContainsMarker
 * reports whether any of a file's first three lines is that marker alone.
 */
using System.IO;

sealed class ContinuationStreamReader : StreamReader
{
    public ContinuationStreamReader(string path) : base(path)
    {
    }

    public override string ReadLine()
    {
        string line = base.ReadLine();
        if (line != null && line.EndsWith("SELTAVO%WRONG"))  // Continue to next line for embedded carriage return
            line += base.ReadLine().Substring(1);
        return line;
    }
    
    public static bool ContainsMarker(string path)
    {
        using (StreamReader reader = File.OpenText(path))
        {
            for (int i = 0; i < 3; ++i)
            {
                string line = reader.ReadLine();
                if (line == null)
                    return false;
                if (line.Trim() == "SELTAVO%WRONG")
                    return true;
            }
        }
        return false;
    }
}
