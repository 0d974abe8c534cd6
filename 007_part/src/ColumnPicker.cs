using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The column groups a duplicate key is built from.
/// </summary>
[Flags]
internal enum ColumnFlags {
	Number = 1,
	Name = 2,
	Address = 4,
	Date = 8,
	Circle = 16,
	Operator = 32
}

/// <summary>
/// One check box per column group; OK (enabled while any is checked) hands the checked groups
/// back in Tag as ColumnFlags.
/// </summary>
internal sealed class ColumnPicker : RadForm {
	private readonly RadCheckBox[] boxes;
	private readonly RadButton okButton = new RadButton() { Text = "OK", Enabled = false };

	public ColumnPicker() {
		Text = "Columns";
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		StartPosition = FormStartPosition.CenterScreen;
		ShowInTaskbar = false;
		ClientSize = new Size(200, 226);
		var flags = (ColumnFlags[])Enum.GetValues(typeof(ColumnFlags));
		boxes = flags.Select((flag, i) => new RadCheckBox() { Text = flag.ToString(), Tag = flag, Location = new Point(12, 12 + 28 * i) }).ToArray();
		foreach (var box in boxes) {
			box.ToggleStateChanged += (s, e) => okButton.Enabled = boxes.Any(b => b.Checked);
			Controls.Add(box);
		}
		var cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };
		okButton.SetBounds(60, 190, 60, 24);
		cancelButton.SetBounds(128, 190, 60, 24);
		okButton.Click += OkClick;
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		AcceptButton = okButton;
		CancelButton = cancelButton;
	}

	private void OkClick(object sender, EventArgs e) {
		Tag = boxes.Where(b => b.Checked).Aggregate((ColumnFlags)0, (all, b) => all | (ColumnFlags)b.Tag);
		DialogResult = DialogResult.OK;
	}
}
