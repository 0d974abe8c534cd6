using System.Collections.Generic;

/// <summary>
/// Known area codes, keyed by their four-digit number. The list itself is not in the repository,
/// so it starts empty.
/// </summary>
internal static class NumberInformation {
	public static readonly Dictionary<int, string> AreaCodes = new Dictionary<int, string>();
}

/// <summary>
/// Postal abbreviations of the US states, indexed by their two-digit FIPS code (unused codes are
/// empty).
/// </summary>
internal static class FIPS {
	public static readonly string[] FIPSToState = {
		"", "AL", "AK", "", "AZ", "AR", "CA", "", "CO", "CT", "DE", "DC", "FL", "GA", "", "HI", "ID", "IL", "IN", "IA",
		"KS", "KY", "LA", "ME", "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND",
		"OH", "OK", "OR", "PA", "", "RI", "SC", "SD", "TN", "TX", "UT", "VT", "VA", "", "WA", "WV", "WI", "WY",
	};
}

/// <summary>
/// Names of the seventeen phone number types. They are not in the repository, so the slots are
/// empty.
/// </summary>
internal static class PhoneNumberType {
	public static readonly string[] Values = new string[17];
}
