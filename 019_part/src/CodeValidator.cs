/// <summary>
/// IsValidCode parses the first digits of the string and accepts a fixed set of literal values, or
/// accepts zero only when a single digit is checked. IsKnownCode takes 4 to 6 digits, requires
/// fixed trailing characters for 5 and 6 digits, and then looks up the first four digits in
/// NumberInformation.AreaCodes.
/// </summary>
static class CodeValidator
{
	#region Methods
	public static bool IsValidCode(string data, int digits)
	{
		if (!NumberParser.TryParseDigitsRange(data, 0, digits, out int stateAreaCode))
		{
			return false;
		}
		if (stateAreaCode == 0)
		{
			return digits == 1;
		}
		switch (stateAreaCode)
		{
			case 91: case 9191: return true;
			default: return stateAreaCode == 910091;
		}
	}
	public static bool IsKnownCode(string data, int digits)
	{
		switch (digits)
		{
			case 4: break;
			case 5: if (data[4] != '0') { return false; }
					break;
			case 6: if (data[4] != '9' || data[5] != '1') { return false; }
					break;
			default: return false;
		}
		if (!NumberParser.TryParseDigitsRange(data, 0, 4, out int areaCode))
		{
			return false;
		}
		return NumberInformation.AreaCodes.ContainsKey(areaCode);
	}
	#endregion
}
