/// <summary>
/// Serialized as the pattern text over cxm and cxn; Parse splits on '~'.
/// </summary>
internal sealed class Choice : ChoiceBase
{
	public static Choice Zero = new Choice
	{
		cxn = string.Empty
	};

	public static Choice One = new Choice
	{
		cxm = 1,
		cxn = string.Empty
	};

	private Choice()
	{
		cxl = 0;
	}

	public override string ToText()
	{
		return string.Format(ResourceText.csz(1263260002), cxm, cxn);
	}

	public static Choice Parse(string str)
	{
		// The input needs at least one '~'; otherwise array[1] throws.
		string[] array = str.Split('~');
		return new Choice
		{
			cxm = NumberParser.ParseDigits(array[0]),
			cxn = array[1]
		};
	}
}
