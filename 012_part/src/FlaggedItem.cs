using System;

//*****************************************************************************
//  Class: FlaggedItem
//
/// <summary>
/// A feature whose fixed state comes from the base class and that never
/// allows null.
/// </summary>
//*****************************************************************************

internal sealed class FlaggedItem : FeatureBase
{
    /// <summary>
    /// Passes a fixed number and constant to the base class, which holds this feature's fixed
    /// state.
    /// </summary>
    public FlaggedItem()
        : base(4, Constants.cmc)
    {
    }

    public override Boolean IsFixed
    {
        // Returns the base class value rather than a constant.
        get { return (storedFlag); }
    }

    public override Boolean AllowsNull
    {
        get { return (false); }
    }
}
