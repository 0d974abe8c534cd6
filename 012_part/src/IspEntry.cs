/*
 * Maps an IPv4 address string to an ISP description held in a KeyedValueBase entry, and converts
 * such entries to and from text. TryGetIspEntry packs the address with TryParseIPv4 into one
 * shared IPAddress. It queries Ipv6IspEntry.CustomIspReader when that is set, and falls back to
 * Ipv6IspEntry.IspReader.
 */
using System;

using System.Net;

using SELTAVOLib;




sealed class IspEntry : KeyedValueBase
{
    private IspEntry()
    {
        kind = 2;
    }

    /// <summary>
    /// One instance is reused by every call, and each call overwrites its Address before searching.
    /// </summary>
    static readonly IPAddress LookupAddress = new IPAddress(0);

    /// <param name="value">
    /// The IP address string.  If invalid, no lookup is performed.
    /// </param>
    public static Boolean TryGetIspEntry(String value, out KeyedValueBase entry)
    {
        UInt32 address;

        if (!TryParseIPv4(value, out address))
        {
            entry = null;
            return false;
        }

        LookupAddress.Address = address;

        IspRecord record;

        if (Ipv6IspEntry.CustomIspReader != null)
        {
            IspRecord found = Ipv6IspEntry.CustomIspReader.Find<IspRecord>(LookupAddress);
            record = found;

            // A custom record wins only when it exists and has a non-empty Organization; otherwise
            // the standard reader is asked.
            if (found != null && record.Organization != String.Empty)
            {
                entry = new IspEntry()
                {
                    description = record.Organization
                };
            }
            else
            {
                record = Ipv6IspEntry.IspReader.Find<IspRecord>(LookupAddress);

                entry = new IspEntry()
                {
                    description = (record != null ? record.Organization : String.Empty)
                };
            }

            // Returns true whenever the address parses, even if neither reader finds a record. In
            // that case description is empty.
            return true;
        }

        record = Ipv6IspEntry.IspReader.Find<IspRecord>(LookupAddress);

        entry = new IspEntry()
        {
            description = (record != null ? record.Organization : String.Empty)
        };

        return true;
    }

    /// <param name="value">
    /// The IP address string.
    /// </param>
    /// <returns>
    /// true if the string is a valid IPv4 address.
    /// </returns>
    public static Boolean TryParseIPv4(String value, out UInt32 address)
    {
        address = 0;

        Int32 octetIndex = 0;

        UInt32 octet = 0;

        Int32 digitCount = 0;

        for (Int32 index = 0; index < value.Length; index++)
        {
            Char c = value[index];

            if (c >= '0' && c <= '9')
            {
                octet = 10 * octet + c - '0';

                digitCount++;
            }
            else if (c == '.')
            {
                if (octet <= 255 && digitCount >= 1 && digitCount <= 3)
                {
                    address |= octet << (octetIndex << 3);

                    octetIndex++;

                    octet = 0;

                    digitCount = 0;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        // Exactly three dots are required, so "1.2.3" and "1.2.3.4." fail; the last octet has no
        // dot after it, so it is checked and placed here.
        if (octetIndex == 3 && octet <= 255 && digitCount >= 1 && digitCount <= 3)
        {
            address |= octet << 24;

            return true;
        }

        return false;
    }

    public override String ToText()
    {
        return String.Format(StringTable.bzw(1064369802), key, description);
    }

    public static IspEntry FromText(String text)
    {
        // The text needs a '~' or reading parts[1] throws, and anything after a second '~' is
        // dropped.
        String[] parts = text.Split(new Char[] { '~' });

        return new IspEntry()
        {
            key = NumberParser2.ParseInt(parts[0]),
            description = parts[1]
        };
    }
}
