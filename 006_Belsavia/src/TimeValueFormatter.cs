using System;

/// <summary>
/// A time picker's value for today becomes a time-only value: the picked time on the first
/// day, so that it carries no date.
/// </summary>
internal static class TimeValueFormatter
{
	public static DateTime GetSpecialDateTime(DateTime dateTime)
	{
		return DateTime.MinValue.Add(dateTime.TimeOfDay);
	}
}
