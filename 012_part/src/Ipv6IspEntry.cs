/*
 * Resolves an IP address string to an organization name through a main MaxMind database. A custom
 * database, opened only when its file exists, is consulted first. Entries serialize as
 * "value~text" and parse back from that form.
 */
using SELTAVOLib;
using MaxMind.Db;
using System;
using System.IO;
using System.Net;

internal sealed class Ipv6IspEntry : KeyedValueBase
{
    public static readonly Reader IspReader = new Reader(AppPaths.IspDatabaseFile);
    public static readonly Reader CustomIspReader;

    static Ipv6IspEntry()
    {
        if (File.Exists(AppPaths.CustomIspDatabaseFile))
            CustomIspReader = new Reader(AppPaths.CustomIspDatabaseFile);
    }

    /// <summary>
    /// Sets the sort order to 3.
    /// </summary>
    private Ipv6IspEntry() => sortOrder = 3;

    /// <summary>
    /// Any parseable address returns true, even with no record found, in which case the text is
    /// empty. A custom record counts only when its organization is non-empty; otherwise the main
    /// reader answers.
    /// </summary>
    public static bool TryResolveIsp(string callingParty, out KeyedValueBase option)
    {
        if (IPAddress.TryParse(callingParty, out IPAddress address))
        {
            IspRecord rec;
            if (CustomIspReader != null)
            {
                if ((rec = CustomIspReader.Find<IspRecord>(address)) != null && rec.Organization != string.Empty)
                {
                    option = new Ipv6IspEntry() { text = rec.Organization };
                }
                else
                {
                    rec = IspReader.Find<IspRecord>(address);
                    option = new Ipv6IspEntry() { text = rec == null ? string.Empty : rec.Organization };
                }
            }
            else
            {
                rec = IspReader.Find<IspRecord>(address);
                option = new Ipv6IspEntry() { text = rec != null ? rec.Organization : string.Empty };
            }
            return true;
        }

        option = null;
        return false;
    }

    public override string ToString()
    {
        return $"{value}~{text}";
    }

    /// <summary>
    /// Needs at least two '~'-separated parts, and extra parts are ignored.
    /// </summary>
    public static Ipv6IspEntry ParseIsp(string blob)
    {
        string[] parts = blob.Split('~');
        return new Ipv6IspEntry() { value = NumberParser2.ParseInt(parts[0]), text = parts[1] };
    }
}
