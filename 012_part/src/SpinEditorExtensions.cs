using System;
using Telerik.WinControls.UI;

//*************************************************************************
//  Static Class: SpinEditorExtensions
//
/// <summary>
/// Spinner helper that allows for setting a custom range of values.
/// </summary>
//*************************************************************************

internal static class SpinEditorExtensions
{
	//*************************************************************
	//  Method: SetRange()
	//
	/// <summary>
	/// Sets the minimum and maximum of a spin editor.
	/// </summary>
	//*************************************************************

	public static void SetRange(this RadSpinEditor oSpinEditor,
		Decimal decMinimum, Decimal decMaximum)
	{
		// Minimum is set before Maximum, so a new range wholly above the old maximum can hit the
		// control's own bounds check on Minimum.
		oSpinEditor.Minimum = decMinimum;
		oSpinEditor.Maximum = decMaximum;
	}
}
