using Telerik.WinControls.UI;

/// <summary>
/// Start-up layout of the main window's ribbon: the compact layout linked from folder 012.
/// </summary>
internal static class RibbonSetup {
	public static void InitializeRibbonBarElement(RadRibbonBar ribbonBar) => ribbonBar.ApplyCompactLayout();
}
