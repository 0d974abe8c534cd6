/*
 * Text-entry dialog captioned with the given name. OK is enabled only while the text holds a
 * digit. On OK the text is returned in Tag with DialogResult.OK.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed partial class InputDialog : RadForm
{
	public InputDialog(string name)
	{
		InitializeComponent();
		Text = name;
	}
	private void FormComment_Load(object sender, EventArgs e)
	{
	}
	private void FormComment_KeyDown(object sender, KeyEventArgs e)
	{
		// Ctrl+V in the box pastes the clipboard text after a regex replacement, instead of the
		// raw clipboard text.
		if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && Clipboard.ContainsText() && radTextBoxComment.ContainsFocus)
		{
			radTextBoxComment.Paste(Regex.Replace(Clipboard.GetText(), ResourceStrings.cdk(-408678002), ResourceStrings.cdk(-408673453)));
			// Suppressing the key press stops the text box from also running its own paste.
			e.SuppressKeyPress = true;
		}
	}
	private void radTextBoxComment_TextChanged(object sender, EventArgs e)
	{
		radButtonOk.Enabled = radTextBoxComment.Text.Any(char.IsDigit);
	}
	private void radButtonOk_Click(object sender, EventArgs e)
	{
		Tag = radTextBoxComment.Text;
		DialogResult = DialogResult.OK;
	}
	private void radButtonCancel_Click(object sender, EventArgs e)
	{
	}
}
