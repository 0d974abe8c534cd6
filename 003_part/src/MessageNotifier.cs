using System.Windows.Forms;

/// <summary>
/// Shows the tool's message boxes with one caption and one owner window.
/// </summary>
internal static class MessageNotifier
{
	static string caption = string.Empty;
	static IWin32Window owner;

	public static void SetCaption(string text) => caption = text ?? string.Empty;

	/// <summary>
	/// Starts with no owner, so boxes shown before SetOwner are centred on the screen.
	/// </summary>
	public static void Initialize() => owner = null;

	public static void SetOwner(Form form) => owner = form;

	public static void ShowError(string text) => Show(text, MessageBoxIcon.Error);

	public static void DisplayErrorBox(string text) => Show(text, MessageBoxIcon.Error);

	public static void ShowWarning(string text) => Show(text, MessageBoxIcon.Warning);

	public static void ShowInfo(string text) => Show(text, MessageBoxIcon.Information);

	static void Show(string text, MessageBoxIcon icon)
	{
		// An owner that has been closed cannot own a box any more; the box is then centred on the screen.
		var form = owner as Form;
		if (form != null && form.IsDisposed)
		{
			owner = null;
		}
		MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, icon);
	}
}
