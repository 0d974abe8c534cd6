/// <summary>
/// Holds two parallel 17-entry label arrays built from StringDecoder.byz keys. GetLabel maps an
/// index into Labels, returns a separate fixed string for -1 (the value TryGetStoredIndex reports
/// when nothing is stored), and throws IndexOutOfRangeException for any other index outside 0–16.
/// AlternateLabels is not read here. Positions 3, 6 and 7 use the same key in both arrays, and the
/// first entries reuse the keys at the start of LabelTables' arrays.
/// </summary>
internal static class LabelCatalog
{
	public static readonly string[] Labels = new string[17]
	{
		StringDecoder.byz(-171349110),
		StringDecoder.byz(-171360219),
		StringDecoder.byz(-171360202),
		StringDecoder.byz(-171360245),
		StringDecoder.byz(-171360226),
		StringDecoder.byz(-171360235),
		StringDecoder.byz(-171360152),
		StringDecoder.byz(-171360129),
		StringDecoder.byz(-171360139),
		StringDecoder.byz(-171360189),
		StringDecoder.byz(-171360174),
		StringDecoder.byz(-171360096),
		StringDecoder.byz(-171360075),
		StringDecoder.byz(-171360124),
		StringDecoder.byz(-171360105),
		StringDecoder.byz(-171360026),
		StringDecoder.byz(-171360003)
	};

	public static readonly string[] AlternateLabels = new string[17]
	{
		StringDecoder.byz(-171349197),
		StringDecoder.byz(-171360013),
		StringDecoder.byz(-171360060),
		StringDecoder.byz(-171360245),
		StringDecoder.byz(-171360039),
		StringDecoder.byz(-171359444),
		StringDecoder.byz(-171360152),
		StringDecoder.byz(-171360129),
		StringDecoder.byz(-171359453),
		StringDecoder.byz(-171359440),
		StringDecoder.byz(-171359485),
		StringDecoder.byz(-171359472),
		StringDecoder.byz(-171359387),
		StringDecoder.byz(-171359372),
		StringDecoder.byz(-171359417),
		StringDecoder.byz(-171359402),
		StringDecoder.byz(-171359315)
	};

	public static string GetLabel(int index)
	{
		if (index == -1)
		{
			return StringDecoder.byz(-171351334);
		}
		return Labels[index];
	}
}
