using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Asks for a page's new title, starting from the current one. OK is enabled only for a title
/// that is not blank and not already one of the titles given; on OK, Tag holds it (trimmed).
/// </summary>
internal sealed class RenameForm : RadForm {
	private readonly RadTextBox titleTextBox = new RadTextBox();

	private readonly RadButton okButton = new RadButton();

	public RenameForm(string current, string[] existingTitles) {
		Text = current;
		titleTextBox.Text = current;
		titleTextBox.Location = new Point(12, 12);
		titleTextBox.Size = new Size(326, 20);
		titleTextBox.TextChanged += (sender, e) => {
			string title = titleTextBox.Text.Trim();
			okButton.Enabled = title.Length != 0 && !existingTitles.Contains(title);
		};
		okButton.Text = "OK";
		okButton.Enabled = false;
		okButton.Location = new Point(120, 44);
		okButton.Click += (sender, e) => {
			Tag = titleTextBox.Text.Trim();
			DialogResult = DialogResult.OK;
		};
		RadButton cancelButton = new RadButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(236, 44) };
		Controls.Add(titleTextBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(350, 80);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}
}
