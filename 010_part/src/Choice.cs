/// <summary>
/// Serialized as the pattern text over Number and Text; Parse splits on '~'.
/// </summary>
internal sealed class Choice : ChoiceBase
{
	public static Choice Zero = new Choice
	{
		Text = string.Empty
	};

	public static Choice One = new Choice
	{
		Number = 1,
		Text = string.Empty
	};

	private Choice()
	{
		Kind = 0;
	}

	public override string ToText()
	{
		return string.Format(ResourceText.csz(1263260002), Number, Text);
	}

	public static Choice Parse(string str)
	{
		// The input needs at least one '~'; otherwise array[1] throws.
		string[] array = str.Split('~');
		return new Choice
		{
			Number = NumberParser.ParseDigits(array[0]),
			Text = array[1]
		};
	}
}
