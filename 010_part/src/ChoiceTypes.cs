using System.Collections.Generic;
using Telerik.WinControls.Data;

/// <summary>
/// A parsed key value: its kind, number and text.
/// </summary>
internal abstract class ChoiceBase
{
    public int cxl;

    public int cxm;

    public string cxn;

    public virtual string ToText() => ToString();
}

/// <summary>
/// Key kinds by key text. The table's data is not in the repository, so it starts empty and every
/// key is of kind 0 (unknown).
/// </summary>
internal static class kt
{
    public static readonly Dictionary<string, int> Kinds = new Dictionary<string, int>();

    public static int cvh(string key) => Kinds.TryGetValue(key, out int kind) ? kind : 0;

    /// <summary>A key of a known kind parses as that kind's first choice.</summary>
    public static bool cvg(string key, out string text, out ChoiceBase choice)
    {
        text = key;
        choice = cvh(key) != 0 ? Choice.Zero : null;
        return choice != null;
    }
}

/// <summary>
/// Long keys with their short form. The table's data is not in the repository, so it starts empty.
/// </summary>
internal static class my
{
    public static readonly Dictionary<string, string> ShortKeys = new Dictionary<string, string>();

    public static bool ddv(string key, out string shortKey) => ShortKeys.TryGetValue(key, out shortKey);
}

/// <summary>
/// Country codes by base-36 key. The table's data is not in the repository, so it starts empty.
/// </summary>
internal static class ou
{
    public static readonly Dictionary<long, string> dmz = new Dictionary<long, string>();
}

/// <summary>A pair of numbers.</summary>
internal struct ks
{
    public int First;

    public int Second;

    public static ks cvc(int first, int second) => new ks { First = first, Second = second };
}

/// <summary>The kind of a lookup table's column.</summary>
internal enum ik
{
    cxw,
    cxx
}

/// <summary>
/// Files beside the program: the two lookup databases and the folder of the error log.
/// </summary>
internal static class CatalogSource
{
    public static string dlf = System.AppDomain.CurrentDomain.BaseDirectory;

    public static string dlm = System.IO.Path.Combine(dlf, "Entries.db");

    public static string dlo = System.IO.Path.Combine(dlf, "Lookup.db");
}

/// <summary>
/// A grid filter over one field; subclasses build the descriptor.
/// </summary>
internal abstract class mc
{
    private string field;

    public FilterOperator czs = FilterOperator.IsEqualTo;

    /// <summary>Inverts the filter.</summary>
    public bool czt;

    protected void dun(string name) => field = name;

    public string dum() => field;

    public abstract FilterDescriptor __ncae4ba0d4c730caaa237e04b();
}
