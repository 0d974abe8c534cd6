/// <summary>
/// Immutable holder for two strings, exposed as Left and Right.
/// </summary>
internal sealed class NamePair
{
    public readonly string Left;
    public readonly string Right;

    public NamePair(string left, string right)
    {
        Left = left;
        Right = right;
    }
}
