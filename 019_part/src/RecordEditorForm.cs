using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Edits one person record; a null record starts an empty one. OK is enabled while a first or a
/// last name is given; on OK, Tag holds the edited RecordData with every value trimmed.
/// </summary>
internal sealed class RecordEditorForm : RadForm {
	readonly RadTextBox firstBox = new RadTextBox();
	readonly RadTextBox lastBox = new RadTextBox();
	readonly RadTextBox addressBox = new RadTextBox();
	readonly RadTextBox cityBox = new RadTextBox();
	readonly RadTextBox zipBox = new RadTextBox();
	readonly RadTextBox phonesBox = new RadTextBox();
	readonly RadButton okButton = new RadButton() { Text = "OK" };
	readonly RadButton cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };

	public RecordEditorForm(RecordData record) {
		Text = "Record";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(360, 246);
		int y = 12;
		foreach (Tuple<string, RadTextBox> pair in new[] { Tuple.Create("First name", firstBox), Tuple.Create("Last name", lastBox), Tuple.Create("Address", addressBox), Tuple.Create("City", cityBox), Tuple.Create("Postal code", zipBox), Tuple.Create("Phones", phonesBox) }) {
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
			firstBox.Text = record.firstName;
			lastBox.Text = record.lastName;
			addressBox.Text = record.address;
			cityBox.Text = record.city;
			zipBox.Text = record.zip;
			phonesBox.Text = record.phones;
		}
		firstBox.TextChanged += NameChanged;
		lastBox.TextChanged += NameChanged;
		NameChanged(null, EventArgs.Empty);
	}

	void NameChanged(object sender, EventArgs e) => okButton.Enabled = !string.IsNullOrWhiteSpace(firstBox.Text) || !string.IsNullOrWhiteSpace(lastBox.Text);

	void OkClick(object sender, EventArgs e) {
		Tag = new RecordData() { firstName = firstBox.Text.Trim(), lastName = lastBox.Text.Trim(), address = addressBox.Text.Trim(), city = cityBox.Text.Trim(), zip = zipBox.Text.Trim(), phones = phonesBox.Text.Trim() };
		DialogResult = DialogResult.OK;
	}
}
