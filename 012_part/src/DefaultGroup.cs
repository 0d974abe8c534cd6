/// <summary>
/// A FeatureBase with fixed base arguments whose CanSplit and CanMerge always return false.
/// </summary>
internal sealed class DefaultGroup : FeatureBase
{
    public DefaultGroup() : base(9, Constants.cmk)
    {
    }

    public override bool CanSplit()
    {
        return false;
    }

    public override bool CanMerge()
    {
        return false;
    }
}
