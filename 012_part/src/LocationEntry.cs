/*
 * Builds location entries from numbers starting with "13" by looking a parsed number up in
 * EntryRegistry.Locations. The entries round-trip as four '~'-separated fields.
 */
using System.Linq;

internal sealed class LocationEntry : KeyedValueBase
{
    public LocationKind Location;

    private LocationEntry() => sortOrder = 8;

    /// <summary>
    /// With anyLength true, input must be exactly ten digits. With false, no length or digit check
    /// is made and value must be non-null. An unlisted number gets LocationKind.Unknown, with text
    /// set to its name plus Res.DirectiveText.
    /// </summary>
    public static bool TryParse(string value, out KeyedValueBase option, bool anyLength)
    {
        option = null;
        if (anyLength)
        {
            if (value == null || value.Length != 10 || !value.All(CharClassifier.IsDigit))
            {
                return false;
            }
        }

        if (!value.StartsWith("13"))
            return false;

        int i = NumberParser2.ParseInt(value, 0, 6);
        if (!EntryRegistry.Locations.TryGetValue(i, out LocationKind drop))
            drop = LocationKind.Unknown;

        option = new LocationEntry()
        {
            value = i,
            text = drop.ToString() + Res.DirectiveText,
            Location = drop
        };

        return true;
    }

    public override string ToString() => $"{value}~{text}~{Location.seltavoVersion}~{Location.subProfile}";

    /// <summary>
    /// Expects all four fields written by ToString.
    /// </summary>
    public static LocationEntry Parse(string blob)
    {
        var parts = blob.Split('~');

        var seltavoDir = new LocationEntry()
        {
            value = NumberParser2.ParseInt(parts[0]),
            text = parts[1],
            Location = LocationKind.Create(NumberParser2.ParseInt(parts[2]), NumberParser2.ParseInt(parts[3]))
        };

        return seltavoDir;
    }
}
