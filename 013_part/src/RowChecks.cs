using System.Data;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Row tests used while a read table is cut to its header and data rows.
/// </summary>
internal static class RowChecks {
	/// <summary>A cell that holds a number, an amount, a percentage, a date or a time.</summary>
	private static Regex numberPattern;

	/// <summary>Compiles the cell pattern once, before any file is read.</summary>
	public static void CompilePattern() {
		numberPattern = new Regex(@"^[-+(]?\d[\d\s.,:/%)\-]*$", RegexOptions.Compiled | RegexOptions.CultureInvariant);
	}

	/// <summary>True when every cell of the row is empty or white space.</summary>
	public static bool IsBlank(DataRow row) {
		return row.ItemArray.All(value => string.IsNullOrWhiteSpace(value as string));
	}

	/// <summary>
	/// True when the row looks like a header: at least half of its cells hold a letter and no cell
	/// holds a number. A title row with one filled cell or a data row with numbers is not one.
	/// </summary>
	public static bool IsHeaderRow(DataRow row) {
		string[] cells = row.ItemArray.Select(value => ((value as string) ?? string.Empty).Trim()).ToArray();
		int named = cells.Count(cell => cell.Any(char.IsLetter));
		return named * 2 >= cells.Length && !cells.Any(cell => numberPattern.IsMatch(cell));
	}
}
