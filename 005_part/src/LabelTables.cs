/// <summary>
/// Exposes two parallel 11-entry label arrays as public fields, built from StringDecoder.byz keys.
/// Positions 2, 3, 7, 9 and 10 use the same key in both arrays. Readonly fixes the array references
/// only, so callers can still overwrite individual elements.
/// </summary>
internal static class LabelTables
{
	public static readonly string[] FirstLabels = new string[11]
	{
		StringDecoder.byz(-171349197),
		StringDecoder.byz(-171349243),
		StringDecoder.byz(-171349221),
		StringDecoder.byz(-171349232),
		StringDecoder.byz(-171349145),
		StringDecoder.byz(-171349128),
		StringDecoder.byz(-171349178),
		StringDecoder.byz(-171349159),
		StringDecoder.byz(-171349073),
		StringDecoder.byz(-171349058),
		StringDecoder.byz(-171349068)
	};

	public static readonly string[] SecondLabels = new string[11]
	{
		StringDecoder.byz(-171349110),
		StringDecoder.byz(-171349092),
		StringDecoder.byz(-171349221),
		StringDecoder.byz(-171349232),
		StringDecoder.byz(-171349104),
		StringDecoder.byz(-171349019),
		StringDecoder.byz(-171349005),
		StringDecoder.byz(-171349159),
		StringDecoder.byz(-171349056),
		StringDecoder.byz(-171349058),
		StringDecoder.byz(-171349068)
	};
}
