using System;
using System.Globalization;

internal static class DateTimeExtensions
{
    public static DateTime TruncateToMinute(this DateTime uValue)
    {
        // Drops seconds and smaller units, e.g. 14:30:59.9 becomes 14:30:00.
        return new DateTime(uValue.Ticks - uValue.Ticks % TimeSpan.TicksPerMinute);
    }

    public static DateTime CombineWithTime(this DateTime uDate, DateTime uTime)
    {
        // Takes the date from the first value and the time, to the minute, from the second, e.g. 5
        // March plus 14:30:45 gives 5 March 14:30.
        return uDate.Date + TruncateToMinute(uTime).TimeOfDay;
    }

    public static DateTime ToTimeOfDay(this DateTime uValue)
    {
        // Moves the time of day onto 0001-01-01 and drops the date; Kind becomes Unspecified.
        return new DateTime(uValue.Ticks % TimeSpan.TicksPerDay);
    }

    public static string ToFormattedString(this DateTime uValue, string uFormat)
    {
        return uValue.ToString(uFormat, CultureInfo.InvariantCulture);
    }

    public static string ToDisplayString(this DateTime uValue)
    {
        return uValue.ToString("", CultureInfo.InvariantCulture);
    }
}
