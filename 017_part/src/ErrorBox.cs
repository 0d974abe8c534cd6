using System.Windows.Forms;

/// <summary>
/// Shows an error message to the user.
/// </summary>
internal static class kz
{
    public static void cna(string message)
    {
        MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
}
