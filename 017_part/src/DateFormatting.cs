using System;
using System.Globalization;

internal static class DateFormatting
{
    public static string Format(DateTime value, string format)
    {
        return value.ToString(format, CultureInfo.InvariantCulture);
    }
}
