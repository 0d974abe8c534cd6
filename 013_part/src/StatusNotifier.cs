using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Holds the application title and the main window, and shows the outcome messages under that
/// title, owned by that window.
/// </summary>
internal static class StatusNotifier {
	private static string title = string.Empty;

	private static RadRibbonForm owner;

	public static string Title => title;

	public static void SetTitle(string applicationTitle) {
		title = applicationTitle;
	}

	public static void SetOwner(RadRibbonForm mainForm) {
		owner = mainForm;
	}

	/// <summary>A warning or an error.</summary>
	public static void ShowWarning(string message) {
		MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}

	/// <summary>An information.</summary>
	public static void ShowInformation(string message) {
		MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
}
