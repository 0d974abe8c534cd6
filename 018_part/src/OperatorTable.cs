using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

/// <summary>
/// The operator-code table: the country code (404 or 405) and operator number pairs the tool
/// deals in, read from operators.txt beside the program ("first,second" lines). The prefix list
/// shows its entries after a first "none" entry; the column-name list shows the seven columns of
/// the source workbook (ImportDialog's expected column names) after its "none" entry.
/// </summary>
internal static class OperatorTable
{
    public static readonly List<ProductCode> Operators = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "operators.txt"))
        .Select(line => line.Split(','))
        .Where(parts => parts.Length == 2)
        .Select(parts => new ProductCode(int.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture), 0, 0))
        .ToList();

    public static readonly string[] ColumnNames = new[] { string.Empty }.Concat(new[] { 1935831201, 1935825838, 1935811069, 1935827721, 1935811051, 1935810966, 1935810951 }.Select(StringDecoder.bxj)).ToArray();

    public static IEnumerable<string> PrefixItems => new[] { string.Empty }.Concat(Operators.Select(o => string.Format(CultureInfo.InvariantCulture, "{0}-{1:D2}", o.Major, o.Minor)));

    /// <summary>
    /// Looks a country code and operator number pair up in the table.
    /// </summary>
    public static bool TryFind(int first, int second, out ProductCode code)
    {
        code = Operators.Find(o => o.Major == first && o.Minor == second);
        return code != null;
    }

    /// <summary>
    /// A prefix goes with the column that holds the numbers: both or neither must be chosen. The
    /// code holds the chosen operator's pair and the column's position, for the prefix and the
    /// number alike.
    /// </summary>
    public static bool TryGetChoice(int prefixIndex, int columnNameIndex, out ProductCode code)
    {
        code = null;
        if (prefixIndex < 1 || prefixIndex > Operators.Count || columnNameIndex < 1 || columnNameIndex >= ColumnNames.Length)
            return false;
        ProductCode prefix = Operators[prefixIndex - 1];
        code = new ProductCode(prefix.Major, prefix.Minor, columnNameIndex - 1, columnNameIndex - 1);
        return true;
    }
}
