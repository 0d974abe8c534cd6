/// <summary>
/// Flag source built with code 9 and FlagCodes.NonCollapsible; it reports itself neither
/// collapsible nor required.
/// </summary>
internal sealed class NonCollapsibleItem : FlagSourceBase
{
    public NonCollapsibleItem()
        : base(9, FlagCodes.NonCollapsible)
    {
    }

    public override bool IsCollapsible()
    {
        return false;
    }

    public override bool IsRequired()
    {
        return false;
    }
}
