using System;

/// <summary>
/// Tick arithmetic below keeps no DateTimeKind; results are Unspecified.
/// </summary>
internal static class DateTimeExtensions
{
    /// <summary>
    /// Returns a DateTime that has seconds and milliseconds zeroed out
    /// </summary>
    public static DateTime TruncateToMinute(this DateTime dt)
    {
        // Removes everything below the minute, e.g. 10:30:59.900 becomes 10:30:00.
        return new DateTime(dt.Ticks - dt.Ticks % TimeSpan.TicksPerMinute);
    }

    /// <summary>
    /// Date from the first value, hour and minute from the second; its seconds are dropped.
    /// </summary>
    public static DateTime CombineWithTimeOfDay(this DateTime dt, DateTime nonDateTimeReferenceTime)
    {
        return dt.Date + nonDateTimeReferenceTime.TruncateToMinute().TimeOfDay;
    }

    /// <summary>
    /// Returns the TimeOfDay portion from the DateTime
    /// </summary>
    public static DateTime ToTimeOfDay(this DateTime dt)
    {
        // The result sits on 0001-01-01 with only the time-of-day ticks.
        return new DateTime(dt.Ticks % TimeSpan.TicksPerDay);
    }

    public static string FormatInvariant(this DateTime dt, string dateTimeFormat)
    {
        return dt.ToString(dateTimeFormat, System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string ToStandardString(this DateTime dt)
    {
        // Invariant culture keeps the output independent of the user's regional settings.
        return dt.ToString(StringTable.Get(1064353792), System.Globalization.CultureInfo.InvariantCulture);
    }
}
