/*
 * Turns a caller-party string into a display value and a typed entry. Resolve first checks an
 * override map loaded from a SQLite table. It then sorts the characters into digit, letter and
 * symbol classes to pick a parser: ISP readers for addresses, ResolveDigits for digit-only text
 * and ItemRef for letter mixes. CreateEntry rebuilds each stored entry from its numeric address
 * type while the table loads.
 */
using System.Collections.Generic;
using System.Data;

internal static class EntryLookup
{
    /// <summary>
    /// Keyed by exact caller-party text with ordinal comparison; a failed query leaves an empty map
    /// rather than null.
    /// </summary>
    private static Dictionary<string, CommandTextOption> optionTexts;

    static EntryLookup()
    {
        if (!SqliteHelper.TryQueryFile(AppPaths.OptionTextMapFile, "SELECT * FROM [OptionTextMap]", LoadEntries))
            optionTexts = new Dictionary<string, CommandTextOption>(0, System.StringComparer.Ordinal);
    }

    /// <summary>
    /// Picks a parser by stored address type, and any other number throws ArgumentException.
    /// Ipv6IspEntry and LocationEntry, for example, read back the '~'-joined text their ToString
    /// writes.
    /// </summary>
    public static KeyedValueBase CreateEntry(int addressType, string value)
    {
        switch (addressType)
        {
            case 5:
                return CompositeKey.ParseKey(value);
            case 4:
                return MobileNumber.FromSerialized(value);
            case 1:
                return PhoneLocation.FromSerialized(value);
            case 2:
                return IspEntry.FromText(value);
            case 3:
                return Ipv6IspEntry.ParseIsp(value);
            case 6:
                return ItemRef.FromPackedString(value);
            case 7:
                return TaggedItem.Deserialize(value);
            case 8:
                return LocationEntry.Parse(value);
            case 9:
                return TaggedValue.Parse(value);
            case 10:
                return LookupEntry.Parse(value);
            case 0:
                return KeyValueToken.Parse(value);
            default:
                throw new System.ArgumentException(Res.ApCantParse);
        }
    }

    /// <summary>
    /// Returns false only for empty input or input made only of symbols. Every other path returns
    /// true, and unresolved input ends with itself as value and KeyValueToken.Blank.
    /// </summary>
    public static bool Resolve(string callingParty, out string value,
        out KeyedValueBase option, bool fullAnalyze)
    {
        if (fullAnalyze)
        {
            callingParty = StringExtensions.Sanitize(callingParty, ConversionFlags.None);
        }

        if (callingParty == null || callingParty == string.Empty)
        {
            value = string.Empty;
            option = null;
            return false;
        }

        // Drops one leading zero unless a zero, dot or colon follows it: "0123" becomes "123",
        // while "00123" and "0.5" stay as they are.
        if (callingParty.Length > 1 && callingParty[0] == '0' && callingParty[1] != '0' && callingParty[1] != '.' && callingParty[1] != ':')
        {
            callingParty = callingParty.Substring(1);
        }

        int caseBits = 0;
        char c;
        bool colon = false;
        bool dot = false;
        bool alpha = false;

        for (int i = 0, n = callingParty.Length; i < n; i++)
        {
            c = callingParty[i];
            if (CharClassifier.IsDigit(c))
            {
                caseBits |= 0x1;
            }
            else if (CharClassifier.IsLetter(c))
            {
                caseBits |= 0x2;
            }
            else
            {
                caseBits |= 0x4;

                if (c == '.')
                {
                    dot = true;
                }
                else if (c == ':' || c == '%')
                {
                    colon = true;
                }
                else
                {
                    alpha = true;
                }
            }
        }

        // The override map is consulted only at length 18 for digit-only input, or 20 otherwise.
        if (callingParty.Length == (caseBits == 0x1 ? 18 : 20) && optionTexts.TryGetValue(callingParty, out CommandTextOption option2))
        {
            value = option2.text;
            option = option2.option;
            return true;
        }

        switch (caseBits)
        {
            case 0x1:
                if (ResolveDigits(callingParty, out value, out option))
                    return true;
                break;
            case 0x2:
                // Letters-only text goes to ItemRef unless it is exactly this string, which drops
                // to the fallback.
                if (callingParty != "INVALID*****")
                {
                    if (ItemRef.TryParse(callingParty, caseBits, out value, out option))
                        return true;
                }
                break;
            case 0x3:
                if (ItemRef.TryParse(callingParty, caseBits, out value, out option))
                    return true;
                break;
            case 0:
            case 4:
                value = string.Empty;
                option = null;
                return false;
            // Digits plus symbols: any other symbol goes to ItemRef, a dot goes to IspEntry, and a
            // colon or '%' goes to Ipv6IspEntry. The value stays the input.
            case 5:
                if (alpha)
                {
                    if (ItemRef.TryParse(callingParty, caseBits, out value, out option))
                        return true;
                }
                else if (dot)
                {
                    if (IspEntry.TryGetIspEntry(callingParty, out option))
                    {
                        value = callingParty;
                        return true;
                    }
                }
                else if (colon && Ipv6IspEntry.TryResolveIsp(callingParty, out option))
                {
                    value = callingParty;
                    return true;
                }
                break;
            // Letters plus symbols: ItemRef is tried only with some other symbol present,
            // otherwise a colon tries the IPv6 reader. A lone dot falls through.
            case 6:
                if (alpha)
                {
                    if (ItemRef.TryParse(callingParty, caseBits, out value, out option))
                        return true;
                }
                else if (colon && Ipv6IspEntry.TryResolveIsp(callingParty, out option))
                {
                    value = callingParty;
                    return true;
                }
                break;
            case 7:
                if (alpha)
                {
                    // ItemRef is skipped if any dot appears.
                    if (!dot && ItemRef.TryParse(callingParty, caseBits, out value, out option))
                        return true;
                }
                else if (colon && Ipv6IspEntry.TryResolveIsp(callingParty, out option))
                {
                    value = callingParty;
                    return true;
                }
                break;
            default:
                break;
        }

        value = callingParty;
        option = KeyValueToken.Blank;
        return true;
    }

    /// <summary>
    /// Returns false only when fewer than three characters remain after the stripping, or when a
    /// ten-character "91" number fails CompositeKey. Otherwise it ends on some option, with
    /// KeyValueToken.First as the last resort.
    /// </summary>
    public static bool ResolveDigits(string callingParty, out string value, out KeyedValueBase option)
    {
        value = callingParty;
        option = null;

        int n = callingParty.Length;
        int left = 0;
        for (; left < n; left++)
        {
            if (callingParty[left] != '0')
                break;
        }

        int firstNonZeroLeft = left;
        // Strips "91" pairs after the leading zeros. "9112345678" (ten characters) goes whole to
        // CompositeKey. With "919876543210", one pair is removed, the loop stops at "98", and
        // "9876543210" continues below.
        while (true)
        {
            if (n - left < 3)
                return false;
            if (callingParty[left] != '9' || callingParty[left + 1] != '1')
                break;
            if (n - left == 10)
            {
                if (left != 0)
                    value = callingParty.Substring(left);
                return CompositeKey.TryParseKey(value, out option, false);
            }

            left += 2;
        }

        // True only if at least one "91" pair was removed.
        bool containsDelimiters = !(left == firstNonZeroLeft);
        if (left != 0)
        {
            value = callingParty = callingParty.Substring(left);
            n = callingParty.Length;
        }

        // The loop left at least three characters, and the four-character prefix test below is
        // reached only with seven or more.
        if (firstNonZeroLeft < 2 || containsDelimiters)
        {
            if (callingParty[0] == '1')
            {
                // Numbers of six or fewer characters get their name from SatelliteP1Registry by
                // integer value, or an empty name.
                if (n <= 6)
                {
                    string name;
                    option = new TaggedItem() { text = SatelliteP1Registry.Names.TryGetValue(NumberParser2.ParseInt(callingParty), out name) ? name : string.Empty };
                    return true;
                }

                // "1800" with at least eight characters, or "1860" with at least eleven, gives an
                // empty TaggedValue.
                if (callingParty[1] == '8' && (n >= 8 && callingParty[2] == '0' && callingParty[3] == '0' || n >= 11 && callingParty[2] == '6' && callingParty[3] == '0'))
                {
                    option = new TaggedValue() { text = string.Empty };
                    return true;
                }
            }
            else if (callingParty[0] == '5')
            {
                // Ten digits try MobileNumber first. Any length up to ten, including a failed
                // ten-digit try, gives an empty TaggedItem, and thirteen digits try LookupEntry.
                if (n == 10 && MobileNumber.TryCreateMobile(callingParty, out option, false))
                    return true;
                else if (n <= 10)
                {
                    option = new TaggedItem() { text = string.Empty };
                    return true;
                }
                else if (n == 13 && LookupEntry.TryParse(callingParty, out option))
                    return true;
            }

            if (callingParty[0] != '5')
            {
                if (n == 10)
                {
                    // Tried in order, so CompositeKey wins over MobileNumber and LocationEntry.
                    if (CompositeKey.TryParseKey(callingParty, out option, false))
                        return true;
                    else if (MobileNumber.TryCreateMobile(callingParty, out option, false))
                        return true;
                    else if (LocationEntry.TryParse(callingParty, out option, false))
                        return true;
                }
                else if (n > 10)
                {
                    // With 12 characters, lookahead is 2: a known two-character prefix lets the
                    // last ten digits be parsed and become the value.
                    int lookahead = n - 10;
                    if (PrefixChecker.IsKnownPrefix(callingParty, lookahead))
                    {
                        string nPan = callingParty.Substring(lookahead);
                        if (CompositeKey.TryParseKey(nPan, out option, false))
                        {
                            value = nPan;
                            return true;
                        }
                    }
                }
            }
        }

        // Only reached when no "91" pair was removed; on success, the value gains the
        // Res.PcDashPrefix prefix.
        if (callingParty.Length >= 7 && !containsDelimiters && PhoneLocation.TryCreate(callingParty, out option))
        {
            value = Res.PcDashPrefix + callingParty;
            return true;
        }

        option = KeyValueToken.First;
        return true;
    }

    /// <summary>
    /// Builds the same 1/2/4 mask as Resolve without the symbol flags: "ab1" gives 3, and an empty
    /// string gives 0.
    /// </summary>
    public static int ClassifyChars(string callingParty)
    {
        int caseBits = 0;
        for (int i = 0, n = callingParty.Length; i < n; i++)
        {
            char c = callingParty[i];
            if (CharClassifier.IsDigit(c))
            {
                caseBits |= 0x1;
            }
            else if (CharClassifier.IsLetter(c))
            {
                caseBits |= 0x2;
            }
            else
            {
                caseBits |= 0x4;
            }
        }

        return caseBits;
    }

    /// <summary>
    /// Acts as the query callback for the static constructor. Each call id is both the key and the
    /// text given to CreateEntry, and Dictionary.Add throws on a repeated id.
    /// </summary>
    internal static void LoadEntries(DataTable table)
    {
        var rows = table.Rows;
        optionTexts = new Dictionary<string, CommandTextOption>(rows.Count, System.StringComparer.Ordinal);
        for (int i = 0; i < rows.Count; i++)
        {
            DataRow row = rows[i];
            optionTexts.Add((string)row[Fields.FIELD_CALLID], new CommandTextOption((string)row[Fields.FIELD_VALUE],
                CreateEntry((int)row[Fields.FIELD_ADDRESS_TYPE], (string)row[Fields.FIELD_CALLID])));
        }
    }
}
