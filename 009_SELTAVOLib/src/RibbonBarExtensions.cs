/*
 * Configures a RadRibbonBar: Aero turned off on its form; the expand button, quick access toolbar
 * and application button hidden; no collapse on tab double-click; and '&' shown literally in the
 * caption.
 */
using System.Windows.Forms;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

internal static class RibbonBarExtensions
{
    /// <summary>
    /// The parent cast throws unless the bar's direct parent is a RadRibbonForm.
    /// </summary>
    public static void ConfigureRibbon(this RadRibbonBar rrb)
    {
        ((RadRibbonForm)rrb.Parent).AllowAero = false;
        rrb.ShowExpandButton = false;
        rrb.CollapseRibbonOnTabDoubleClick = false;
        rrb.RibbonBarElement.QuickAccessToolBar.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        rrb.RibbonBarElement.ApplicationButtonElement.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
        (rrb.RibbonBarElement.RibbonCaption.CaptionLayout.CaptionTextElement as TextPrimitive).UseMnemonic = false;
    }
}
