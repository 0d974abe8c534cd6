using System;
using System.Windows.Forms;

/// <summary>
/// Tells the user that a file was written, and where.
/// </summary>
internal static class Notifier
{
    public static void ShowFileSaved(string message, string path)
    {
        MessageBox.Show(message + Environment.NewLine + path, System.IO.Path.GetFileName(path), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
}
