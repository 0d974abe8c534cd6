using System.Windows.Forms;

/// <summary>
/// Message boxes captioned with the program's title.
/// </summary>
static class Localization {
	static string caption = string.Empty;

	public static void SetCaption(string text) {
		caption = text;
	}

	/// <summary>
	/// Nothing to prepare beyond the caption: the texts come from the string accessor.
	/// </summary>
	public static void Initialize() {
	}

	/// <summary>
	/// The form's title becomes the caption.
	/// </summary>
	public static void ApplyTo(Form form) {
		form.Text = caption;
	}

	public static void ShowInfo(string text) {
		MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void ShowWarning(string text) {
		MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}
}
