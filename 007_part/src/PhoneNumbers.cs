using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// The circle (area) and level (operator) a number's series belongs to; -1 is unknown. Numbers
/// are grouped by it, so it compares by value.
/// </summary>
internal struct GroupKey {
	public static readonly GroupKey Unknown = new GroupKey(-1, -1);

	public int CircleCode;
	public int LevelCode;

	public GroupKey(int circleCode, int levelCode) {
		CircleCode = circleCode;
		LevelCode = levelCode;
	}
}

/// <summary>
/// A phone number (Kind 5): Position is its five-digit series, the name of the table that holds
/// it; Location is the number itself.
/// </summary>
internal sealed class CodeEntry : ItemBase {
	public GroupKey Info;

	public override string Describe() => Location + " (" + Position.ToString(CultureInfo.InvariantCulture) + ")";
}

/// <summary>
/// Registered four-digit series prefixes and the circle and level each belongs to. The series
/// data is not in the repository, so the registry starts empty.
/// </summary>
internal static class CodeRegistry {
	public static readonly Dictionary<int, GroupKey> Prefixes = new Dictionary<int, GroupKey>();
}

internal static class FileInspector {
	/// <summary>
	/// Classifies a keyword. A phone number - ten digits once leading zeros and a leading country
	/// code 91 are dropped - gives a Kind 5 CodeEntry and the ten digits as code. Spaces, dashes, dots, brackets and a plus sign are removed first.
	/// Anything else gives false. Every caller passes true for clean, so it is not read.
	/// </summary>
	public static bool IsPhoneNumber(string text, out string code, out ItemBase item, bool clean) {
		code = string.Empty;
		item = null;
		string digits = new string((text ?? string.Empty).Where(c => " -.()+".IndexOf(c) < 0).ToArray());
		if (digits.Length == 0 || !digits.All(c => c >= '0' && c <= '9'))
			return false;
		digits = digits.TrimStart('0');
		while (digits.Length > 10 && digits.StartsWith("91", StringComparison.Ordinal))
			digits = digits.Substring(2);
		if (digits.Length != 10)
			return false;
		if (!CodeRegistry.Prefixes.TryGetValue(NumberParser2.ParseInt(digits, 0, 4), out GroupKey key))
			key = GroupKey.Unknown;
		code = digits;
		item = new CodeEntry() { Kind = 5, Position = NumberParser2.ParseInt(digits, 0, 5), Location = digits, Info = key };
		return true;
	}
}

internal static class CodeFormatter {
	public static string[] SecondaryLabels => LookupTables.SecondaryLabels;

	/// <summary>
	/// The label of a level code; empty for an unknown one.
	/// </summary>
	public static string Format(int code) => code >= 0 && code < SecondaryLabels.Length ? SecondaryLabels[code] : string.Empty;
}

internal static class CodeParser {
	public static bool TryParseDecimal(string s, int start, int length, out int value) => NumberParser2.TryParseDecimal(s, start, length, out value);
}

/// <summary>
/// One database row found for a number.
/// </summary>
internal sealed class MatchRecord {
	public string Number;
	public string Name;
	public DateTime Latest;
	public int CircleCode;
	public int LevelCode;
	public string Source;
}

/// <summary>
/// The database file of one group and, per table, the numbers to look up in it.
/// </summary>
internal sealed class QueryPlan {
	public string FileName;
	public Dictionary<string, string[]> Tables = new Dictionary<string, string[]>(StringComparer.Ordinal);
}
