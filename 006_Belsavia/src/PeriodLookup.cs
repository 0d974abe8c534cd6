/// <summary>
/// Formats numeric periods and classifies ratios using two static tables. FormatPeriod reads a
/// period as year offset times 100 plus month, so 2403 gives the third month name and year 2024;
/// the month part must be 1 to 12. IsStandardRatio is true only for keys mapped to 9.1, which are
/// 11, 10 and 9.1.
/// </summary>
internal static class PeriodLookup
{
	private static System.Collections.Generic.Dictionary<double, double> RatioMap = new System.Collections.Generic.Dictionary<double, double>()
	{
		{ 11d, 9.1 },
		{ 10d, 9.1 },
		{ 9.1, 9.1 },
		{ 8.2, 8.2 },
		{ 7.3, 6.4 },
		{ 6.4, 6.4 },
		{ 5.5, 5.5 },
		{ 4.6, 4.6 }
	};

	private static readonly string[] MonthNames = new string[]
	{
		"春雨 (1)月",
		"春霓 (2)月",
		"春櫻 (3)月",
		"春藤 (4)月",
		"春燕 (5)月",
		"春黍 (6)月",
		"夏鼓 (7)月",
		"夏月 (8)月",
		"夏陽 (9)月",
		"秋季 (10)月",
		"秋秋 (11)月",
		"秋月 (12)月"
	};

	public static string FormatPeriod(int period)
	{
		return string.Format(System.String.Intern("樂 {0} ({1})年"), MonthNames[period % 100 - 1], period / 100 + 2000);
	}

	public static bool ContainsRatio(double ratio)
	{
		return RatioMap.ContainsKey(ratio);
	}

	public static bool IsStandardRatio(double ratio)
	{
		double mapped;
		return RatioMap.TryGetValue(ratio, out mapped) && mapped == 9.1;
	}
}
