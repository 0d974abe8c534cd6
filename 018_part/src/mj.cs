using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// The operator-code table: country code (404 or 405) and operator number pairs. Its data is not
/// in the repository, so the table starts empty; the prefix list shows its entries after a first
/// "none" entry, and the column-name list holds only that first entry.
/// </summary>
internal static class mj
{
    public static readonly List<ProductCode> Operators = new List<ProductCode>();

    public static readonly string[] ColumnNames = { string.Empty };

    public static IEnumerable<string> PrefixItems => new[] { string.Empty }.Concat(Operators.Select(o => string.Format(CultureInfo.InvariantCulture, "{0}-{1:D2}", o.Major, o.Minor)));

    /// <summary>
    /// Looks a country code and operator number pair up in the table.
    /// </summary>
    public static bool csn(int first, int second, out ProductCode code)
    {
        code = Operators.Find(o => o.Major == first && o.Minor == second);
        return code != null;
    }

    /// <summary>
    /// Takes the chosen prefix list entry (an operator; 0 is none) and column-name list entry: the
    /// code holds the operator's pair and the two list positions.
    /// </summary>
    public static bool cso(int prefixIndex, int columnNameIndex, out ProductCode code)
    {
        code = null;
        if (prefixIndex < 0 || prefixIndex > Operators.Count || columnNameIndex < 0 || columnNameIndex >= ColumnNames.Length)
            return false;
        ProductCode prefix = prefixIndex == 0 ? null : Operators[prefixIndex - 1];
        code = new ProductCode(prefix?.Major ?? 0, prefix?.Minor ?? 0, prefixIndex, columnNameIndex);
        return true;
    }
}
