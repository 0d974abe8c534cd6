using System.Windows.Forms;

/// <summary>Message boxes under the tool's caption, owned by the main window once it is set.</summary>
internal static class DialogHelper
{
    private static string caption = string.Empty;
    private static Form owner;

    public static void ShowNotification(string title)
    {
        caption = title;
    }

    public static void ResetAlerts()
    {
        owner = null;
    }

    public static void SetOwnerForm(Form form)
    {
        owner = form;
    }

    public static void ShowError(string message)
    {
        Show(message, MessageBoxIcon.Error);
    }

    public static void ShowWarn(string message)
    {
        Show(message, MessageBoxIcon.Warning);
    }

    public static void ShowSuccess(string message)
    {
        Show(message, MessageBoxIcon.Information);
    }

    private static void Show(string message, MessageBoxIcon icon)
    {
        MessageBox.Show(owner == null || owner.IsDisposed ? null : owner, message, caption, MessageBoxButtons.OK, icon);
    }
}
