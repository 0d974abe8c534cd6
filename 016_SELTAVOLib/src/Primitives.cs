/*
 * Small value types: integer pairs and rectangles, a string try-parse delegate, and a file format
 * enum with Unknown as zero. There is also a kernel32 binding that reads a volume serial number.
 */
using System;
using System.Runtime.InteropServices;

internal struct IntPair
{
   public int X;
   public int Y;
}

internal struct IntQuad
{
   public int Left;
   public int Top;
   public int Right;
   public int Bottom;
}

internal delegate bool StringTryParser(string input, out string result);

internal enum FileFormat
{
   Unknown = 0,
   CSV = 1,
   HTML = 2,
   HTMLX = 3,
   PDF = 4,
   XLS = 5,
   XLSX = 6,
}

internal static class NativeMethods
{
   /// <summary>
   /// Win32 accepts null buffers with zero sizes, so a caller can pass IntPtr.Zero to skip
   /// everything except the serial. A non-zero return means success.
   /// </summary>
   [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
   internal static extern int GetVolumeInformation(string rootPathName, IntPtr volumeNameBuffer, int volumeNameSize, out int volumeSerialNumber, IntPtr maximumComponentLength, IntPtr fileSystemFlags, IntPtr fileSystemNameBuffer, int fileSystemNameSize);
}
