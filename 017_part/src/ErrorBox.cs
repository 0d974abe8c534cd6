using System.Windows.Forms;

/// <summary>
/// Shows an error message to the user.
/// </summary>
internal static class ErrorBox
{
    public static void Show(string message)
    {
        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
