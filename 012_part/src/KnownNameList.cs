using System;

//*************************************************************************
//  Static Class: KnownNameList
//
/// <summary>
/// A read-only list of known names.
/// </summary>
//*************************************************************************

internal static class KnownNameList
{
	//*************************************************************
	//  Static Field: Names
	//
	/// <summary>
	/// Array of known names.
	/// </summary>
	//*************************************************************

	public readonly static String[] Names =
	{
		StringTable.bzw(1064357410), StringTable.bzw(1064367561),
		StringTable.bzw(1064367589), StringTable.bzw(1064367592),
		StringTable.bzw(1064357480), StringTable.bzw(1064367615),
		StringTable.bzw(1064367360), StringTable.bzw(1064367387),
		StringTable.bzw(1064367400), StringTable.bzw(1064367428),
		StringTable.bzw(1064357404)
	};
}
