/*
 * Formats YYMM-style numbers as a month and year, and checks keys against a small fixed map of
 * doubles.
 */
using System.Collections.Generic;

internal static class MonthCodes
{
    private static Dictionary<double, double> dict = new Dictionary<double, double>()
    {
        { 11, 9.1 },
        { 10, 9.1 },
        { 9.1, 9.1 },
        { 8.2, 8.2 },
        { 7.3, 6.4 },
        { 6.4, 6.4 },
        { 5.5, 5.5 },
        { 4.6, 4.6 },
    };

    private static readonly string[] monthCodes = new string[]
    {
           "Jan", "Feb", "Mar", "Apr", "May", "Jun",
           "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
    };

    /// <summary>
    /// 2403 gives "Mar 2024"; a month part outside 1 to 12 throws IndexOutOfRangeException.
    /// </summary>
    public static string FormatYearMonth(int n)
    {
        return string.Format("{0} {1}", monthCodes[n % 100 - 1], 2000 + n / 100);
    }

    public static bool HasEntry(double key)
    {
        return dict.ContainsKey(key);
    }

    /// <summary>
    /// True for keys 11, 10 and 9.1; double keys match exactly.
    /// </summary>
    public static bool IsNinePointOne(double key)
    {
        return dict.TryGetValue(key, out double value) && value == 9.1;
    }
}
