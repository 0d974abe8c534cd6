using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A parsed code: its kind, number and label.
/// </summary>
internal abstract class CodeBase
{
	public int Kind;
	public int Code;
	public string Label;

	public abstract string ToFormattedString();
}

/// <summary>
/// Sorts a code by its characters and resolves it.
/// </summary>
internal static class CodeResolver
{
	/// <summary>
	/// 0: empty, or a character other than a letter, digit or '-'; 1: digits only; 2: letters
	/// only; 3: letters and digits starting with a digit; 5: the same starting with a letter;
	/// 6: a '-' at index 2 of a text longer than 3; 7: a '-' elsewhere.
	/// </summary>
	public static int GetKind(string text) {
		if (string.IsNullOrEmpty(text) || !text.All(c => c == '-' || char.IsLetterOrDigit(c))) {
			return 0;
		}
		int dash = text.IndexOf('-');
		if (dash != -1) {
			return dash == 2 && text.Length > 3 ? 6 : 7;
		}
		if (text.All(char.IsDigit)) {
			return 1;
		}
		if (text.All(char.IsLetter)) {
			return 2;
		}
		return char.IsDigit(text[0]) ? 3 : 5;
	}

	/// <summary>
	/// A digits-only code (the one kind its caller hands in) is its own value; its entry is the
	/// group code's, and an unknown group code fails.
	/// </summary>
	public static bool TryResolve(string text, out string value, out CodeBase entry) {
		value = text;
		return CodeEntryWithInfo.TryCreate(text, out entry);
	}
}

/// <summary>
/// Cuts a long token down to its code: the part from the first letter on, when that part is at
/// least two characters of a known kind.
/// </summary>
internal static class TextNormalizer
{
	public static bool TryNormalize(string text, out string normalized) {
		int first = text.TakeWhile(c => !char.IsLetter(c)).Count();
		normalized = text.Substring(first);
		return normalized.Length >= 2 && CodeResolver.GetKind(normalized) != 0;
	}
}

/// <summary>
/// Labels of codes by their base-36 key. The table's content is not in the repository, so it
/// starts empty.
/// </summary>
internal static class CodeMapping
{
	public static readonly Dictionary<long, string> Labels = new Dictionary<long, string>();
}

/// <summary>
/// An area and cell number pair.
/// </summary>
internal struct LocationKey
{
	public int Area;
	public int Cell;

	public static LocationKey Create(int area, int cell) => new LocationKey { Area = area, Cell = cell };

	public override string ToString() => Area + "-" + Cell;
}

/// <summary>
/// Stand-in for the obfuscator's runtime hook around a hidden computation on a code: the
/// computation is not in the repository, so the code is handed back unchanged.
/// </summary>
internal sealed class gy
{
	static readonly gy instance = new gy();

	public static gy bxt() => instance;

	public static object bxr() => null;

	public object aqf(object target, string name, int code) => code;
}
