/// <summary>
/// Holds two parallel string tables of 24 entries each. Both are filled once, when the class is
/// first initialized, and every entry comes from a StringDecryptor.Decrypt call. GetLabel reads
/// only PrimaryLabels and handles -1 separately with its own string. SecondaryLabels is never read
/// inside this class, so any consumer indexes it directly.
/// </summary>
internal static class LocalizedLabels
{
	/// <summary>
	/// Valid indexes are 0 through 23, and GetLabel returns these entries without any further
	/// checks.
	/// </summary>
	public static readonly string[] PrimaryLabels = new string[24]
	{
		StringDecryptor.Decrypt(-291172822), StringDecryptor.Decrypt(-291165666), StringDecryptor.Decrypt(-291165653), StringDecryptor.Decrypt(-291165633), StringDecryptor.Decrypt(-291165625), StringDecryptor.Decrypt(-291165607), StringDecryptor.Decrypt(-291165587), StringDecryptor.Decrypt(-291165569), StringDecryptor.Decrypt(-291165583), StringDecryptor.Decrypt(-291165288),
		StringDecryptor.Decrypt(-291165278), StringDecryptor.Decrypt(-291165262), StringDecryptor.Decrypt(-291165241), StringDecryptor.Decrypt(-291165223), StringDecryptor.Decrypt(-291165195), StringDecryptor.Decrypt(-291165437), StringDecryptor.Decrypt(-291165420), StringDecryptor.Decrypt(-291165403), StringDecryptor.Decrypt(-291165386), StringDecryptor.Decrypt(-291165365),
		StringDecryptor.Decrypt(-291165349), StringDecryptor.Decrypt(-291165336), StringDecryptor.Decrypt(-291167089), StringDecryptor.Decrypt(-291167068)
	};

	public static readonly string[] SecondaryLabels = new string[24]
	{
		StringDecryptor.Decrypt(-291172717), StringDecryptor.Decrypt(-291167054), StringDecryptor.Decrypt(-291167029), StringDecryptor.Decrypt(-291167040), StringDecryptor.Decrypt(-291167015), StringDecryptor.Decrypt(-291166994), StringDecryptor.Decrypt(-291167001), StringDecryptor.Decrypt(-291166980), StringDecryptor.Decrypt(-291166987), StringDecryptor.Decrypt(-291167222),
		StringDecryptor.Decrypt(-291167229), StringDecryptor.Decrypt(-291167208), StringDecryptor.Decrypt(-291167215), StringDecryptor.Decrypt(-291167194), StringDecryptor.Decrypt(-291167169), StringDecryptor.Decrypt(-291167180), StringDecryptor.Decrypt(-291167155), StringDecryptor.Decrypt(-291167166), StringDecryptor.Decrypt(-291167141), StringDecryptor.Decrypt(-291167152),
		StringDecryptor.Decrypt(-291167127), StringDecryptor.Decrypt(-291167106), StringDecryptor.Decrypt(-291167113), StringDecryptor.Decrypt(-291166836)
	};

	public static string GetLabel(int i)
	{
		// -1 works as a sentinel with its own string, so GetLabel(-1) never touches the array.
		if (i == -1)
		{
			return StringDecryptor.Decrypt(-291174534);
		}
		// There is no bounds check, so an index of 24 or more, or below -1, throws
		// IndexOutOfRangeException.
		return PrimaryLabels[i];
	}
}
