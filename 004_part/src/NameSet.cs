/// <summary>
/// Plain holder. Both arrays stay null until a caller sets them, and their lengths are not tied
/// together.
/// </summary>
internal sealed class NameSet
{
    public string[] Names;

    public string[][] Groups;
}
