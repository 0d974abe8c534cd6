using Telerik.WinControls.UI;

/// <summary>
/// Start-up layout of the main window's ribbon: the compact layout linked from folder 012.
/// </summary>
internal static class RibbonStyler {
	public static void setRibbonRenderer(RadRibbonBar ribbonBar) => ribbonBar.ApplyCompactLayout();
}
