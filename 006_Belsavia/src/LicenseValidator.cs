/// <summary>
/// The licence check run at start-up. The licence data and its rules are not in the repository,
/// so no key, file, date or setting passes it: it always refuses.
/// </summary>
internal static class LicenseValidator
{
	public static bool Validate()
	{
		return false;
	}
}
