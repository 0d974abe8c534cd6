/*
 * Extension that gives a RadPageView's view element one-pixel padding.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class PageViewExtensions
{
	public static void ApplyViewPadding(this RadPageView pageView)
	{
		pageView.ViewElement.Padding = new Padding(1);
	}
}
