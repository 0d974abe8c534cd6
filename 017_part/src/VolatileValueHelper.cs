/*
 * Zeroes byte, int, long and char variables through a volatile field and also writes the value to
 * a volatile sink. ClearAll clears the first dimension's length, starting at index 0.
 */
using System;
using System.Security;

internal static class VolatileValueHelper
{
    private static volatile int _zero = 0;
    private static volatile int _sink = 0;
    public static void LoadByte(ref byte b) { b = (byte)_zero; _sink = b; }

    public static void LoadInt(ref int b) { b = _zero; _sink = b; }

    public static void LoadLong(ref long b) { b = _zero; _sink = (int)b; }

    public static void LoadChar(ref char b) { b = (char)_zero; _sink = b; }

    public static void ClearRange(Array b, int o, int l) { Array.Clear(b, o, l); }

    public static void ClearAll(Array b) { ClearRange(b, 0, b.GetLength(0)); }
}
