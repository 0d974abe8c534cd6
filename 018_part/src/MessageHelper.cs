using System.Windows.Forms;
using Telerik.WinControls;

/// <summary>
/// Message boxes.
/// </summary>
internal static class MessageHelper
{
    public static void ShowError(string message)
    {
        RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Error);
    }
}
