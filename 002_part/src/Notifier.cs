using System.Windows.Forms;
using Telerik.WinControls;

/// <summary>
/// Message boxes: information, warning and error.
/// </summary>
internal static class Notifier
{
    public static void Show(string message)
    {
        RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Info);
    }

    public static void Warn(string message)
    {
        RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
    }

    public static void ShowError(string message)
    {
        RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Error);
    }
}
