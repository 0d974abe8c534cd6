using System.Collections.Generic;

/// <summary>
/// Known area codes, keyed by their four-digit number. The list itself is not in the repository,
/// so it starts empty.
/// </summary>
internal static class NumberInformation {
	public static readonly Dictionary<int, string> AreaCodes = new Dictionary<int, string>();
}

/// <summary>
/// Postal abbreviations of the US states, indexed by their two-digit FIPS code. The table is not
/// in the repository, so its 24 slots (as many as GridCell reads) are empty.
/// </summary>
internal static class FIPS {
	public static readonly string[] FIPSToState = new string[24];
}

/// <summary>
/// Names of the seventeen phone number types. They are not in the repository, so the slots are
/// empty.
/// </summary>
internal static class PhoneNumberType {
	public static readonly string[] Values = new string[17];
}
