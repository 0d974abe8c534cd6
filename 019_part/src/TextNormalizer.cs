using System;
using System.IO;
using System.Text.RegularExpressions;

internal enum TextFormat {
	NONE,
	RemoveSpacesFromSides,
	FINAL,
}

/// <summary>
/// The four fields of the bulk-edit dialog: left as they are, erased, or replaced. The dialog's
/// fields start unset, so Unchanged must stay 0.
/// </summary>
internal enum NewValueState {
	Unchanged = 0,
	Erase,
	Replace,
}

/// <summary>
/// Cleans text: NONE keeps it as it is (null becomes empty), RemoveSpacesFromSides trims it, and
/// FINAL trims it and turns every run of white space inside into one space.
/// </summary>
internal static class TextNormalizer {
	public static string getData(string text, TextFormat format) {
		if (text == null) return string.Empty;
		switch (format) {
			case TextFormat.RemoveSpacesFromSides: return text.Trim();
			case TextFormat.FINAL: return Regex.Replace(text.Trim(), @"\s+", " ");
			default: return text;
		}
	}

	public static string TrimString(string text, TextFormat format) => getData(text, format);

	/// <summary>
	/// Two paths name the same file or folder when their full forms, without a trailing separator,
	/// are equal ignoring case.
	/// </summary>
	public static bool FileNameIsEqual(string first, string second) {
		return string.Equals(Full(first), Full(second), StringComparison.OrdinalIgnoreCase);
	}

	static string Full(string path) => Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
}
