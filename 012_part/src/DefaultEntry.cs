/// <summary>
/// A feature built with 8 and the default entry name that refuses updates and deletion.
/// </summary>
internal sealed class DefaultEntry : FeatureBase
{
    public DefaultEntry() : base(8, Constants.DefaultEntryName)
    {
    }

    public override bool AllowsUpdates => false;
    public override bool AllowsDelete => false;
}
