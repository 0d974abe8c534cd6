/// <summary>
/// Holds two string arrays of 24 entries each, decoded once when the type is first initialized.
/// GetMessage maps an index to an entry of MessageTexts, with -1 returning a separate string
/// outside the array. Any other index outside 0 to 23 throws IndexOutOfRangeException, so callers
/// must pass -1 or a valid position. Nothing in this class reads DetailTexts.
/// </summary>
internal static class StringTable
{
    public static readonly string[] MessageTexts = new[]
    {
        StringDecoder.Decode(-1569654616),
        StringDecoder.Decode(-1569661796),
        StringDecoder.Decode(-1569661783),
        StringDecoder.Decode(-1569661763),
        StringDecoder.Decode(-1569661755),
        StringDecoder.Decode(-1569661733),
        StringDecoder.Decode(-1569661713),
        StringDecoder.Decode(-1569661699),
        StringDecoder.Decode(-1569661709),
        StringDecoder.Decode(-1569661670),
        StringDecoder.Decode(-1569661664),
        StringDecoder.Decode(-1569661648),
        StringDecoder.Decode(-1569661627),
        StringDecoder.Decode(-1569661605),
        StringDecoder.Decode(-1569661577),
        StringDecoder.Decode(-1569661567),
        StringDecoder.Decode(-1569661546),
        StringDecoder.Decode(-1569661529),
        StringDecoder.Decode(-1569661516),
        StringDecoder.Decode(-1569661495),
        StringDecoder.Decode(-1569661479),
        StringDecoder.Decode(-1569661462),
        StringDecoder.Decode(-1569664499),
        StringDecoder.Decode(-1569664474),
    };

    public static readonly string[] DetailTexts = new[]
    {
        StringDecoder.Decode(-1569654767),
        StringDecoder.Decode(-1569664464),
        StringDecoder.Decode(-1569664439),
        StringDecoder.Decode(-1569664446),
        StringDecoder.Decode(-1569664421),
        StringDecoder.Decode(-1569664404),
        StringDecoder.Decode(-1569664411),
        StringDecoder.Decode(-1569664386),
        StringDecoder.Decode(-1569664393),
        StringDecoder.Decode(-1569664376),
        StringDecoder.Decode(-1569664383),
        StringDecoder.Decode(-1569664358),
        StringDecoder.Decode(-1569664365),
        StringDecoder.Decode(-1569664348),
        StringDecoder.Decode(-1569664323),
        StringDecoder.Decode(-1569664330),
        StringDecoder.Decode(-1569664305),
        StringDecoder.Decode(-1569664320),
        StringDecoder.Decode(-1569664295),
        StringDecoder.Decode(-1569664302),
        StringDecoder.Decode(-1569664277),
        StringDecoder.Decode(-1569664260),
        StringDecoder.Decode(-1569664267),
        StringDecoder.Decode(-1569664242),
    };

    public static string GetMessage(int index)
    {
        if (index == -1)
        {
            return StringDecoder.Decode(-1569656328);
        }

        return MessageTexts[index];
    }
}
