using System.Windows.Forms;

/// <summary>
/// Shows the tool's message boxes with one caption and one owner window.
/// </summary>
internal static class MessageService {
	static string caption = string.Empty;
	static IWin32Window owner;

	public static void SetCaption(string text) => caption = text ?? string.Empty;

	/// <summary>
	/// Starts with no owner, so boxes shown before SetOwner are centred on the screen.
	/// </summary>
	public static void Initialize() => owner = null;

	public static void SetOwner(Form form) => owner = form;

	public static void ShowWarning(string text) => MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

	public static void ShowInfo(string text) => MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
}
