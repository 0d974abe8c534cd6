/// <summary>
/// Flag source built with code 8 and FlagCodes.Required; its IsCollapsible and IsRequired overrides
/// both return false.
/// </summary>
internal sealed class RequiredItem : FlagSourceBase
{
    public RequiredItem()
        : base(8, FlagCodes.Required)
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
