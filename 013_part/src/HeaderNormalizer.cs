using System.Text.RegularExpressions;

internal enum HeaderNormalizeMode {
	/// <summary>Trim the text and collapse every run of white space (line breaks too) to one space.</summary>
	NHN
}

internal static class HeaderNormalizer {
	public static string Normalize(string text, HeaderNormalizeMode mode) {
		return Regex.Replace(text ?? string.Empty, @"\s+", " ").Trim();
	}
}
