using System;
using System.Collections.Generic;

// Types that only unreached code uses: the recent-file menu, the lookup tables, the entry keys,
// the drop-down choices and the cipher interfaces.

internal sealed class FileOpenedEventArgs : EventArgs
{
    public FileOpenedEventArgs(string path)
    {
        Path = path;
    }

    public string Path { get; }
}

/// <summary>
/// A cell of a lookup table by row and column.
/// </summary>
internal struct GridCell
{
    public int Row;
    public int Column;

    public static GridCell At(int row, int column)
    {
        return new GridCell { Row = row, Column = column };
    }
}

internal static partial class LookupTable
{
    /// <summary>
    /// The mapping of stored ids is not in the repository (001's LookupIndex reaches it through
    /// an indirect call whose target is missing): the id is used unchanged.
    /// </summary>
    public static int DecodeId(int value)
    {
        return value;
    }
}

/// <summary>
/// Decoding and classifying long entry keys: the rules are not in the repository, so no key
/// decodes or parses and every key is of kind 0.
/// </summary>
internal static class KeyDecoder
{
    public static bool TryDecode(string text, out string decoded)
    {
        decoded = null;
        return false;
    }
}

internal static class KeyClassifier
{
    public static int Classify(string text)
    {
        return 0;
    }

    public static bool TryParse(string text, out string key, out EntryBase entry)
    {
        key = string.Empty;
        entry = null;
        return false;
    }
}

/// <summary>
/// Suffixes by the base-36 key of an entry text; the table's content is not in the repository.
/// </summary>
internal static class SuffixTable
{
    public static readonly Dictionary<long, string> Entries = new Dictionary<long, string>();
}

/// <summary>
/// Choice lists of the drop-downs; their texts are not in the repository.
/// </summary>
internal static class BooleanChoices
{
    public static readonly IEnumerable<string> Items = new string[0];
}

internal static class FilterChoices
{
    public static readonly IEnumerable<string> Items = new string[0];
}

internal enum ColumnKind
{
    Text,
    Number
}

internal sealed class CryptoOptions
{
}
