using System.Linq;

/// <summary>
/// Sorts a code by its characters and resolves it to its normalised form.
/// </summary>
static class CodeResolver {
	/// <summary>
	/// 0: empty or other characters than letters, digits and '-'; 1: digits only; 2: letters
	/// only; 3: letters and digits, starting with a digit; 5: letters and digits, starting with a
	/// letter; 6: a '-' after the first two characters; 7: a '-' elsewhere.
	/// </summary>
	public static int GetKind(string code) {
		if (string.IsNullOrEmpty(code) || code.Any(c => char.IsLetterOrDigit(c) == false && c != '-')) {
			return 0;
		}

		if (code.Contains('-')) {
			return code.Length > 3 && code.IndexOf('-') == 2 ? 6 : 7;
		}

		if (code.All(char.IsDigit)) {
			return 1;
		}

		if (code.All(char.IsLetter)) {
			return 2;
		}

		return char.IsDigit(code[0]) ? 3 : 5;
	}

	/// <summary>
	/// A kind-1 code is its own normal form and has no entry; the other kinds are parsed into a
	/// code entry. With upperCase the code is trimmed and upper-cased first.
	/// </summary>
	public static bool TryResolve(string code, out string normalized, out EntryBase entry, bool upperCase = false) {
		normalized = string.Empty;
		entry = null;

		if (code == null) {
			return false;
		}

		if (upperCase) {
			code = code.Trim().ToUpperInvariant();
		}

		var kind = GetKind(code);

		if (kind == 1) {
			normalized = code;
			return true;
		}

		return CodeEntry.TryParse(code, kind, out normalized, out entry);
	}
}

/// <summary>
/// Takes the code out of a long name: the part from the first letter on.
/// </summary>
static class CodeExtractor {
	public static bool TryExtract(string code, out string extracted) {
		var index = code.IndexOfAny("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".ToCharArray());
		extracted = index == -1 ? string.Empty : code.Substring(index);
		return extracted.Length >= 2 && CodeResolver.GetKind(extracted) != 0;
	}
}
