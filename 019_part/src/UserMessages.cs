using System.Diagnostics;
using System.Windows.Forms;

/// <summary>
/// The tool's messages: information and error boxes over the main window under the tool's title,
/// and a log written through Trace (to the console once initLog has run).
/// </summary>
internal static class UserMessages {
	static string title = string.Empty;
	static Form mainForm;
	static TraceListener console;

	public static void setAppTitle(string text) => title = text ?? string.Empty;

	public static string GetApplicationTitle() => title;

	public static void setMainForm(Form form) => mainForm = form;

	public static void initLog() {
		if (console != null) return;
		console = new ConsoleTraceListener();
		Trace.Listeners.Add(console);
		Trace.AutoFlush = true;
	}

	public static void LogMessage(string text) => Trace.WriteLine(text);

	public static void feedback(string text) {
		LogMessage(text);
		MessageBox.Show(mainForm, text, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void feedbackError(string text) {
		LogMessage(text);
		MessageBox.Show(mainForm, text, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
	}
}
