using System;
using System.Globalization;

internal static class kt
{
    public static string cmm(DateTime value, string format)
    {
        return value.ToString(format, CultureInfo.InvariantCulture);
    }
}
