using System.Globalization;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Message-box caption and culture of the application (bodies as 012's ApplicationUi).
/// </summary>
internal static class UiHelper
{
    private static string title = string.Empty;

    /// <summary>
    /// A fixed culture keeps number and date formatting the same on every machine.
    /// </summary>
    public static CultureInfo AppCulture = new CultureInfo("en-US");

    public static string GetAppTitle()
    {
        return title;
    }

    public static void SetTitle(string text)
    {
        title = text;
    }

    public static void ApplyCulture()
    {
        Thread.CurrentThread.CurrentCulture = AppCulture;
        CultureInfo.DefaultThreadCurrentCulture = AppCulture;
    }

    public static void ShowWarning(string message)
    {
        MessageBox.Show(message, GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    public static void ShowInfo(string message)
    {
        MessageBox.Show(message, GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
    }
}
