using System.Collections.Generic;

/// <summary>
/// The two fixed option lists of the drop-down helpers. Their entries are not in the repository
/// and nothing in this folder fills a list from them, so both are empty.
/// </summary>
internal static class lz
{
    public static readonly IEnumerable<string> csa = new string[0];
}

internal static class kc
{
    public static readonly IEnumerable<string> cjd = new string[0];
}
