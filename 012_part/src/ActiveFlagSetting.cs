using System;

//*************************************************************************
//  Class: ActiveFlagSetting
//
/// <summary>
/// Feature setting that is enabled according to its stored flag and is
/// never visible.
/// </summary>
//*************************************************************************

internal sealed class ActiveFlagSetting : FeatureBase
{
	//*************************************************************
	//  Constructor: ActiveFlagSetting()
	//
	/// <summary>
	/// Initializes a new instance of the ActiveFlagSetting class.
	/// </summary>
	//*************************************************************

	public ActiveFlagSetting() : base(3, Constants.cme)
	{
	}

	//*************************************************************
	//  Property: IsEnabled
	//
	/// <summary>
	/// Gets the stored flag.
	/// </summary>
	//*************************************************************

	public override Boolean IsEnabled
	{
		// Visibility is fixed to false, so only the enabled state follows the stored flag.
		get => storedFlag;
	}

	//*************************************************************
	//  Property: IsVisible
	//
	/// <summary>
	/// Always false.
	/// </summary>
	//*************************************************************

	public override Boolean IsVisible
	{
		get => false;
	}
}
