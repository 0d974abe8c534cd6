/// <summary>
/// Flag source built with code 3 and FlagCodes.Collapsible; whether it collapses follows the
/// inherited CanCollapse, and it is never required.
/// </summary>
internal sealed class CollapsibleItem : FlagSourceBase
{
    public CollapsibleItem()
        : base(3, FlagCodes.Collapsible)
    {
    }

    public override bool IsCollapsible()
    {
        return CanCollapse;
    }

    public override bool IsRequired()
    {
        return false;
    }
}
