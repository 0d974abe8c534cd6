using System.Windows.Forms;
using Telerik.WinControls;

internal static class AppCultures
{
	/// <summary>
	/// Shows an information message.
	/// </summary>
	public static void Notify(string message)
	{
		RadMessageBox.Show(message, string.Empty, MessageBoxButtons.OK, RadMessageIcon.Info);
	}
}
