internal sealed class FixedFlagItem : ItemBase
{
    /// <summary>
    /// An item that is never hidden and never locked.
    /// </summary>
    public FixedFlagItem() : base(7, DefaultsCatalog.FixedFlag)
    {
    }

    public override bool IsHidden()
    {
        return false;
    }

    public override bool IsLocked()
    {
        return false;
    }
}
