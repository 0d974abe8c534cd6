using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Edits one record: address in IPv4 form, reason and date. A null record starts an empty one.
/// On OK, Tag holds the edited RecordData; OK is refused while the address is not an IPv4 address.
/// </summary>
internal sealed class RecordEditorForm : RadForm {
	readonly RadTextBox addressBox = new RadTextBox();
	readonly RadTextBox reasonBox = new RadTextBox();
	readonly RadTextBox dateBox = new RadTextBox();
	readonly RadButton okButton = new RadButton() { Text = "OK" };
	readonly RadButton cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };

	public RecordEditorForm(RecordData record) {
		Text = "Record";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(360, 150);
		var y = 12;
		foreach (var pair in new[] { Tuple.Create("Address", addressBox), Tuple.Create("Reason", reasonBox), Tuple.Create("Date", dateBox) }) {
			Controls.Add(new Label() { Text = pair.Item1, Location = new Point(12, y + 3), AutoSize = true });
			pair.Item2.Location = new Point(100, y);
			pair.Item2.Width = 248;
			Controls.Add(pair.Item2);
			y += 32;
		}
		okButton.SetBounds(192, y + 6, 75, 26);
		cancelButton.SetBounds(273, y + 6, 75, 26);
		okButton.Click += OkClick;
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		if (record != null) {
			addressBox.Text = record.Address;
			reasonBox.Text = record.Reason;
			dateBox.Text = record.Date;
		}
	}

	void OkClick(object sender, EventArgs e) {
		var address = ValueFormatter.Format(addressBox.Text, ValueFormat.IpAddress);
		if (address.Length == 0) {
			MessageService.ShowWarning(addressBox.Text);
			return;
		}
		Tag = new RecordData() { Address = address, Reason = reasonBox.Text.Trim(), Date = dateBox.Text.Trim() };
		DialogResult = DialogResult.OK;
	}
}
