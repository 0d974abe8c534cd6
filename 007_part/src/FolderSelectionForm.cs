using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Asks for the value the scan puts into its query; OK hands it back in Tag.
/// </summary>
internal sealed class FolderSelectionForm : RadForm {
	private readonly RadTextBox valueBox = new RadTextBox();
	private readonly RadButton okButton = new RadButton() { Text = "OK" };

	public FolderSelectionForm() {
		Text = "Scan";
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		StartPosition = FormStartPosition.CenterScreen;
		ShowInTaskbar = false;
		ClientSize = new Size(320, 96);
		var cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };
		Controls.Add(new RadLabel() { Text = "Value:", Location = new Point(12, 12) });
		valueBox.SetBounds(12, 34, 296, 20);
		okButton.SetBounds(180, 64, 60, 24);
		cancelButton.SetBounds(248, 64, 60, 24);
		okButton.Click += OkClick;
		Controls.Add(valueBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	private void OkClick(object sender, EventArgs e) {
		Tag = valueBox.Text;
		DialogResult = DialogResult.OK;
	}
}
