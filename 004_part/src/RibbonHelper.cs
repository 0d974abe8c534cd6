using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class RibbonHelper
{
    /// <summary>
    /// A plain ribbon: no aero, expand button, quick-access bar or application button. The ribbon
    /// must sit directly on a RadRibbonForm.
    /// </summary>
    public static void Configure(RadRibbonBar ribbonBar)
    {
        ((RadRibbonForm)ribbonBar.Parent).AllowAero = false;
        ribbonBar.ShowExpandButton = false;
        ribbonBar.CollapseRibbonOnTabDoubleClick = false;
        ribbonBar.RibbonBarElement.QuickAccessToolBar.Visibility = ElementVisibility.Hidden;
        ribbonBar.RibbonBarElement.ApplicationButtonElement.Visibility = ElementVisibility.Hidden;
    }
}
