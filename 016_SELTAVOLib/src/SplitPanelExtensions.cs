/*
 * Fixes a split panel's size by setting both its minimum and maximum to a height equal to its
 * measured length, with width 0.
 */
using System.Drawing;
using Telerik.WinControls.UI;

static class SplitPanelExtensions
{
    public static void LockMeasuredSize(this SplitPanel panel)
    {
        panel.SizeInfo.MinimumSize = new Size(0, panel.SizeInfo.MeasuredLength);
        panel.SizeInfo.MaximumSize = new Size(0, panel.SizeInfo.MeasuredLength);
    }
}
