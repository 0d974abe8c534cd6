/*
 * Turns an IP address string into an organization name by reading the MaxMind database files, and
 * wraps the name in an entry of kind 3. The optional second reader is tried first, and the primary
 * reader is used only when that gives no record or an empty organization. FromString rebuilds an
 * entry from text split on '~' into a numeric Id and the suffix.
 */
using System.IO;
using System.Net;
using MaxMind.Db;

internal sealed class IspLookupResult : EntryBase
{
    public static readonly Reader PrimaryIspReader;
    public static readonly Reader FallbackIspReader;

    static IspLookupResult()
    {
        // The primary database is opened unconditionally, but the second reader stays null when
        // its file is absent, so TryLookup null-checks it.
        PrimaryIspReader = new Reader(AppPaths.ImagePath);
        if (File.Exists(AppPaths.IconPath))
        {
            FallbackIspReader = new Reader(AppPaths.IconPath);
        }
    }

    private IspLookupResult()
    {
        Kind = 3;
    }

    public static bool TryLookup(string text, out EntryBase entry)
    {
        IPAddress address;
        if (IPAddress.TryParse(text, out address))
        {
            SELTAVOLib.IspRecord record;
            if (FallbackIspReader != null)
            {
                record = FallbackIspReader.Find<SELTAVOLib.IspRecord>(address);
                if (record != null && record.Organization != string.Empty)
                {
                    entry = new IspLookupResult { Suffix = record.Organization };
                    return true;
                }
            }
            // The primary reader answers whenever the other reader is missing or yields nothing
            // useful, and a miss there still succeeds with an empty suffix.
            record = PrimaryIspReader.Find<SELTAVOLib.IspRecord>(address);
            entry = new IspLookupResult { Suffix = record == null ? string.Empty : record.Organization };
            return true;
        }

        // Only text that does not parse as an IP address fails.
        entry = null;
        return false;
    }

    public override string Serialize()
    {
        return string.Format(Strings.dij(1739836470), Id, Suffix);
    }

    public static IspLookupResult FromString(string text)
    {
        string[] parts = text.Split('~');
        return new IspLookupResult { Id = NumberParser.ParseDigits(parts[0]), Suffix = parts[1] };
    }
}
