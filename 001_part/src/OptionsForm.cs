using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The options window. Its settings are not in the repository; it opens and closes.
/// </summary>
sealed class OptionsForm : RadForm {
	public OptionsForm() {
		var closeButton = new RadButton() { Text = "Close", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(110, 60), Size = new System.Drawing.Size(70, 24) };
		Controls.Add(closeButton);
		AcceptButton = closeButton;
		CancelButton = closeButton;
		ClientSize = new System.Drawing.Size(290, 100);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Options";
	}
}
