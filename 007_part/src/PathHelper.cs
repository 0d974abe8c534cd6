using System;
using System.Text;

internal enum NormalizeMode {
	None
}

internal static class PathHelper {
	/// <summary>
	/// Typed text with full-width letters, digits, commas and spaces folded to their plain forms
	/// (NFKC), trimmed; so a list typed with an East Asian input method splits like a plain one.
	/// </summary>
	public static string Normalize(string text, NormalizeMode mode) {
		return (text ?? string.Empty).Normalize(NormalizationForm.FormKC).Trim();
	}

	/// <summary>
	/// Two paths name the same folder when they are equal ignoring case.
	/// </summary>
	public static bool IsSamePath(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
}
