/// <summary>
/// Immutable pair of strings.
/// </summary>
internal sealed class StringPair
{
    public readonly string LeftText;
    public readonly string RightText;

    /// <summary>
    /// Fields are readonly, so a pair never changes after construction.
    /// </summary>
    public StringPair(string leftText, string rightText)
    {
        LeftText = leftText;
        RightText = rightText;
    }
}
