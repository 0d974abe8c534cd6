using System.Globalization;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The application's title and its message boxes (model: 012's ApplicationUi).
/// </summary>
internal static class Notifier {
	private static string title = string.Empty;

	public static void InitializeAppEnvironment(string appTitle) {
		title = appTitle;
	}

	/// <summary>
	/// A fixed culture, so numbers and dates look the same whatever the machine's settings.
	/// </summary>
	public static void Initialize() {
		var culture = new CultureInfo("en-US");
		Thread.CurrentThread.CurrentCulture = culture;
		CultureInfo.DefaultThreadCurrentCulture = culture;
	}

	public static void ApplyWindowsForm(Form form) {
		form.Text = title;
	}

	public static string GetAppTitle() => title;

	public static void ShowErrorMessage(string message) {
		MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}

	public static void ShowInformationMessage(string message) {
		MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}

	public static void NotifyUser(string message) {
		MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
	}
}
