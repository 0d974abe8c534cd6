/*
 * Removes the border around a split button's action button by zeroing all four sides.
 */
using Telerik.WinControls.UI;

static class SplitButtonExtensions
{
    public static void ZeroActionButtonBorder(this RadSplitButtonElement element)
    {
        element.ActionButton.BorderThickness = new System.Windows.Forms.Padding(0, 0, 0, 0);
    }
}
