using System.Windows.Forms;

/// <summary>
/// A message box under a given caption; buttonText names the action the first button confirms
/// and is shown after the message, since the standard box cannot relabel its buttons.
/// </summary>
internal static class MessageBoxService
{
	public static DialogResult ShowDialog(string text, string caption, string buttonText, MessageBoxButtons buttons)
	{
		return MessageBox.Show(text + "\n\n" + buttonText + "?", caption, buttons, MessageBoxIcon.Question);
	}
}
