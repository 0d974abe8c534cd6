/// <summary>
/// Feature flag of kind 2 that is enabled exactly when its current value is true and is never
/// hidden.
/// </summary>
internal sealed class FlagOption : FeatureBase
{
    // Constructors
    public FlagOption()
        : base(2, Constants.FlagOptionName)
    {
    }

    // Properties
    public override bool IsEnabled
    {
        get { return this.CurrentValue; }
    }
    public override bool IsHidden
    {
        get { return false; }
    }
}
