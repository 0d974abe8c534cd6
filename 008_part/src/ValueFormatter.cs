using System.Globalization;
using System.Linq;

internal enum ValueFormat {
	Text,
	IpAddress,
}

/// <summary>
/// Cleans an imported value: text is trimmed; an address is written in dotted IPv4 form, and one
/// that is not an IPv4 address gives an empty string (the row is then skipped). Each of the four
/// parts is read as a decimal number, so leading zeros are dropped.
/// </summary>
internal static class ValueFormatter {
	public static string Format(string value, ValueFormat format) {
		value = (value ?? string.Empty).Trim();
		if (format != ValueFormat.IpAddress) return value;
		var parts = value.Split('.');
		byte part;
		if (parts.Length != 4 || !parts.All(p => p.Length != 0 && p.All(char.IsDigit) && byte.TryParse(p, NumberStyles.None, CultureInfo.InvariantCulture, out part))) return string.Empty;
		return string.Join(".", parts.Select(p => byte.Parse(p, CultureInfo.InvariantCulture)));
	}
}
