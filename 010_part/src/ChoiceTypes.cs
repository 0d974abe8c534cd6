using System.Collections.Generic;
using Telerik.WinControls.Data;

/// <summary>
/// A parsed key value: its kind, number and text.
/// </summary>
internal abstract class ChoiceBase
{
    public int Kind;

    public int Number;

    public string Text;

    public virtual string ToText() => ToString();
}

/// <summary>
/// Key kinds by key text. The table's data is not in the repository, so it starts empty and every
/// key is of kind 0 (unknown).
/// </summary>
internal static class KeyKinds
{
    public static readonly Dictionary<string, int> Kinds = new Dictionary<string, int>();

    public static int KindOf(string key) => Kinds.TryGetValue(key, out int kind) ? kind : 0;

    /// <summary>A key of a known kind parses as that kind's first choice.</summary>
    public static bool TryParse(string key, out string text, out ChoiceBase choice)
    {
        text = key;
        choice = KindOf(key) != 0 ? Choice.Zero : null;
        return choice != null;
    }
}

/// <summary>
/// Long keys with their short form. The table's data is not in the repository, so it starts empty.
/// </summary>
internal static class KeyShortForms
{
    public static readonly Dictionary<string, string> ShortKeys = new Dictionary<string, string>();

    public static bool TryGetShortKey(string key, out string shortKey) => ShortKeys.TryGetValue(key, out shortKey);
}

/// <summary>
/// Country codes by base-36 key. The table's data is not in the repository, so it starts empty.
/// </summary>
internal static class CountryCodes
{
    public static readonly Dictionary<long, string> ByKey = new Dictionary<long, string>();
}

/// <summary>A pair of numbers.</summary>
internal struct NumberPair
{
    public int First;

    public int Second;

    public static NumberPair Create(int first, int second) => new NumberPair { First = first, Second = second };
}

/// <summary>The kind of a lookup table's column.</summary>
internal enum ColumnKind
{
    cxw,
    cxx
}

/// <summary>
/// Files beside the program: the two lookup databases and the folder of the error log.
/// </summary>
internal static class CatalogSource
{
    public static string Folder = System.AppDomain.CurrentDomain.BaseDirectory;

    public static string EntriesPath = System.IO.Path.Combine(Folder, "Entries.db");

    public static string LookupPath = System.IO.Path.Combine(Folder, "Lookup.db");
}

/// <summary>
/// A grid filter over one field; subclasses build the descriptor.
/// </summary>
internal abstract class FieldFilter
{
    private string field;

    public FilterOperator Operator = FilterOperator.IsEqualTo;

    /// <summary>Inverts the filter.</summary>
    public bool Invert;

    protected void SetField(string name) => field = name;

    public string GetField() => field;

    public abstract FilterDescriptor CreateDescriptor();
}
