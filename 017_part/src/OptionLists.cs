using System.Collections.Generic;

/// <summary>
/// The two fixed option lists of the drop-down helpers. Their entries are not in the repository
/// and nothing in this folder fills a list from them, so both are empty.
/// </summary>
internal static class FixedOptionList
{
    public static readonly IEnumerable<string> Items = new string[0];
}

internal static class AltOptionList
{
    public static readonly IEnumerable<string> Items = new string[0];
}
