using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class LayoutHelper
{
    /// <summary>
    /// Moves the panel's controls sideways, as one group, so that the group is centred
    /// horizontally. Their spacing and vertical positions stay as they are.
    /// </summary>
    public static void CenterControls(SplitPanel panel)
    {
        var controls = panel.Controls.Cast<Control>().ToList();
        if (controls.Count == 0)
        {
            return;
        }

        var left = controls.Min(control => control.Left);
        var right = controls.Max(control => control.Right);
        var offset = (panel.ClientSize.Width - (right - left)) / 2 - left;

        foreach (var control in controls)
        {
            control.Left += offset;
        }
    }
}
