using System;

//*************************************************************************
//  Class: VisibleFlagSetting
//
/// <summary>
/// Feature setting that is visible according to its stored flag and is
/// never enabled.
/// </summary>
//*************************************************************************

internal sealed class VisibleFlagSetting : FeatureBase
{
	//*************************************************************
	//  Constructor: VisibleFlagSetting()
	//
	/// <summary>
	/// Initializes a new instance of the VisibleFlagSetting class.
	/// </summary>
	//*************************************************************

	public VisibleFlagSetting() : base(6, Constants.cmg)
	{
	}

	//*************************************************************
	//  Property: IsEnabled
	//
	/// <summary>
	/// Always false.
	/// </summary>
	//*************************************************************

	public override Boolean IsEnabled
	{
		get => false;
	}

	//*************************************************************
	//  Property: IsVisible
	//
	/// <summary>
	/// Gets the stored flag.
	/// </summary>
	//*************************************************************

	public override Boolean IsVisible
	{
		// The enabled state is fixed to false, so only visibility follows the stored flag.
		get => storedVisibleFlag;
	}
}
