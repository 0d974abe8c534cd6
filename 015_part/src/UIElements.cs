/*
 * Two tag item types that format themselves through a format string and parse back by splitting on
 * '~', decoding their base-32 fields through Converter. RouteTag carries an icon code and text;
 * StatusTag adds a CodeDetail looked up from the first six characters of a code and is built only
 * through TryCreate or Deserialize.
 */
using System.Linq;

internal sealed class RouteTag : CodeItemBase
{
    public RouteTag()
    {
        this.infoType = 9;
    }

    public override string Serialize()
    {
        return string.Format(StringTable.Get(203544794), this.icon, this.dataTxt);
    }

    public static RouteTag Deserialize(string str)
    {
        // Expects at least two parts, a base-32 icon and then the text; fewer parts throw.
        var stringArray = str.Split('~');
        return new RouteTag
        {
            icon = Converter.FromBase32(stringArray[0]),
            dataTxt = stringArray[1],
        };
    }
}

internal sealed class StatusTag : CodeItemBase
{
    public CodeDetail Status;

    private StatusTag()
    {
        this.infoType = 8;
    }

    public static bool TryCreate(string latLng, out CodeItemBase unique, bool logOn)
    {
        unique = null;
        // Only when logOn is set is the input required to be exactly ten allowed characters.
        if (logOn)
        {
            if (latLng == null || latLng.Length != 10 || !latLng.All(CharChecks.IsAllowed))
            {
                return false;
            }
        }

        if (!latLng.StartsWith(StringTable.Get(203538510)))
        {
            return false;
        }

        // The first six characters are decoded as the lookup code; an unknown code falls back to
        // CodeDetail.Null instead of failing.
        var code = Converter.FromBase32(latLng, 0, 6);
        if (!Registry.CodeDetails.TryGetValue(code, out var tag))
        {
            tag = CodeDetail.Null;
        }

        unique = new StatusTag
        {
            icon = code,
            dataTxt = tag.ToString() + StringTable.Get(203538548),
            Status = tag
        };

        return true;
    }

    public override string Serialize()
    {
        return string.Format(StringTable.Get(203543076), new object[] { this.icon, this.dataTxt, this.Status.Code, this.Status.SubCode });
    }

    public static StatusTag Deserialize(string str)
    {
        // Expects four parts: icon, text, then the status code and sub-code, each base-32.
        var stringArray = str.Split('~');
        return new StatusTag
        {
            icon = Converter.FromBase32(stringArray[0]),
            dataTxt = stringArray[1],
            Status = CodeDetail.Create(Converter.FromBase32(stringArray[2]), Converter.FromBase32(stringArray[3])),
        };
    }
}
