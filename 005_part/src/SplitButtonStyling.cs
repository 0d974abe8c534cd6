/*
 * Sets a zero border on all four sides of a split button's action part.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class SplitButtonStyling
{
	public static void RemoveActionButtonBorder(this RadSplitButtonElement element)
	{
		element.ActionButton.BorderThickness = new Padding(0, 0, 0, 0);
	}
}
