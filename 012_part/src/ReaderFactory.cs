/*
 * Chooses a line reader for a file by probing it, and loads a file into memory with one byte
 * sequence altered.
 */
using System.IO;

internal static class ReaderFactory
{
  public static bool TryOpenReader(
    string path,
    out System.IO.StreamReader reader)
  {
    // Probes run in this order and the first match wins. With no match, the reader is null and
    // false is returned.
    if (SkippingLineReader.FileHasMarker(path))
      reader = new SkippingLineReader(path);
    else if (ContinuationStreamReader.ContainsMarker(path))
      reader = new ContinuationStreamReader(path);
    else if (HeaderSkippingReader.HasValidHeader(path))
    {
      reader = new HeaderSkippingReader(path);
    }
    else
    {
      reader = (System.IO.StreamReader) null;
      return false;
    }
    return true;
  }

  public static void LoadSanitizedStream(string path, out MemoryStream stream)
  {
    byte[] buffer = System.IO.File.ReadAllBytes(path);
    for (int index = 0; index <= buffer.Length - 3; ++index)
    {
      // The sequence 13, 39, 44 gets its first byte set to 32 and the scan skips past it. Files
      // under three bytes are copied unchanged.
      if ((int) buffer[index] == 13 && (int) buffer[index + 1] == 39 && (int) buffer[index + 2] == 44)
      {
        buffer[index] = (byte) 32;
        index += 2;
      }
    }
    stream = new MemoryStream(buffer);
  }
}
