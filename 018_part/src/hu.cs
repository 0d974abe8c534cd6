using System.Windows.Forms;
using Telerik.WinControls;

/// <summary>
/// Message boxes.
/// </summary>
internal static class hu
{
    public static void bzg(string message)
    {
        RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Error);
    }
}
