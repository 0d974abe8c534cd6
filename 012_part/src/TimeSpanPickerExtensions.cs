using System.Windows.Forms;
using Telerik.WinControls.UI;

//*************************************************************************
//  Static Class: TimeSpanPickerExtensions
//
/// <summary>
/// Applies styling changes to a time span picker.
/// </summary>
//*************************************************************************

internal static class TimeSpanPickerExtensions
{
	//*************************************************************
	//  Method: CenterText()
	//
	/// <summary>
	/// Centers the text of the picker.
	/// </summary>
	//*************************************************************

	public static void CenterText(this RadTimeSpanPicker oPicker)
	{
		oPicker.TimeSpanPickerElement.MaskedEditBox.TextAlign =
			HorizontalAlignment.Center;
	}
}
