/*
 * Turns off ribbon extras: Aero, the expand button, collapse on tab double-click, the quick access
 * toolbar and the application button.
 */
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class RibbonBarExtensions
{
    /// <summary>
    /// The ribbon's Parent must be a RadRibbonForm, or the first cast throws.
    /// </summary>
    public static void ApplyCompactLayout(this RadRibbonBar sender)
    {
        ((RadRibbonForm)sender.Parent).AllowAero = false;
        sender.ShowExpandButton = false;
        sender.CollapseRibbonOnTabDoubleClick = false;
        sender.RibbonBarElement.QuickAccessToolBar.Visibility = ElementVisibility.Hidden;
        sender.RibbonBarElement.ApplicationButtonElement.Visibility = ElementVisibility.Hidden;
        ((Telerik.WinControls.Primitives.TextPrimitive)sender.RibbonBarElement.RibbonCaption.CaptionLayout.CaptionTextElement).UseMnemonic = false;
    }
}
