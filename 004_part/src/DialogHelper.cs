using System;
using System.Windows.Forms;

internal static class DialogHelper
{
    /// <summary>
    /// A question box: the text, a blank line, then the detail.
    /// </summary>
    public static DialogResult Show(string text, string caption, string detail, MessageBoxButtons buttons)
    {
        return MessageBox.Show(text + Environment.NewLine + Environment.NewLine + detail, caption, buttons, MessageBoxIcon.Question);
    }
}
