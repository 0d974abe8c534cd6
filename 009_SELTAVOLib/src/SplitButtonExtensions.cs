/*
 * Removes the border around a split button's action part by setting zero thickness.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class SplitButtonExtensions
{
    public static void HideActionButtonBorder(this RadSplitButtonElement element)
    {
        element.ActionButton.BorderThickness = new Padding(0, 0, 0, 0);
    }
}
