using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// Plain look of the main window's ribbon: no expand button, no quick-access bar.
/// </summary>
static class ThemeHelper {
	public static void ApplyTheme(RadRibbonBar ribbonBar) {
		ribbonBar.ShowExpandButton = false;
		ribbonBar.RibbonBarElement.QuickAccessToolBar.Visibility = ElementVisibility.Hidden;
	}
}
