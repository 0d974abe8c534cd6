using System.Windows.Forms;
using Telerik.WinControls;

/// <summary>
/// Message boxes under the program's caption.
/// </summary>
internal static class DialogHelper
{
    internal static string caption = string.Empty;
    private static Form owner;

    /// <summary>Sets the caption of the messages.</summary>
    public static void SetCaption(string title)
    {
        caption = title;
    }

    /// <summary>Forgets the window the messages belong to.</summary>
    public static void ClearOwner()
    {
        owner = null;
    }

    /// <summary>The window the messages open over.</summary>
    public static void SetOwner(Form form)
    {
        owner = form;
    }

    /// <summary>A warning.</summary>
    public static void ShowWarning(string message)
    {
        Show(message, RadMessageIcon.Exclamation);
    }

    /// <summary>An information.</summary>
    public static void ShowInfo(string message)
    {
        Show(message, RadMessageIcon.Info);
    }

    private static void Show(string message, RadMessageIcon icon)
    {
        // The message box opens over the active window.
        if (owner != null && !owner.IsDisposed && owner.Visible)
            owner.Activate();
        RadMessageBox.Show(message, caption, MessageBoxButtons.OK, icon);
    }
}

internal static class MessageService
{
    /// <summary>A question under caption; title heads the text.</summary>
    public static DialogResult ShowQuestion(string title, string text, string caption, MessageBoxButtons buttons)
    {
        return RadMessageBox.Show(title + "\r\n" + text, caption, buttons, RadMessageIcon.Question);
    }
}
