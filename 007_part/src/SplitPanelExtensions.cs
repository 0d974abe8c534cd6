/*
 * Pins a SplitPanel's height by setting both its minimum and maximum size heights to its current
 * MeasuredLength.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Telerik.WinControls.UI;

internal static class SplitPanelExtensions
{
	public static void FixSplitPanelHeight(this SplitPanel panel)
	{
		panel.SizeInfo.MinimumSize = new Size(0, panel.SizeInfo.MeasuredLength);
		panel.SizeInfo.MaximumSize = new Size(0, panel.SizeInfo.MeasuredLength);
	}
}
