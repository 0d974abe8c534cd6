using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// Bulk change: sets one column of the active grid to one value, in the selected rows, or in
/// every visible row when none is selected.
/// </summary>
internal sealed class SettingsForm : RadForm {
	readonly RadDropDownList columnList = new RadDropDownList() { DropDownStyle = RadDropDownStyle.DropDownList };
	readonly RadTextBox valueBox = new RadTextBox();
	readonly RadButton okButton = new RadButton() { Text = "OK" };
	readonly RadButton cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };

	public SettingsForm() {
		Text = "Bulk change";
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(360, 118);
		Controls.Add(new Label() { Text = "Column", Location = new Point(12, 15), AutoSize = true });
		Controls.Add(new Label() { Text = "Value", Location = new Point(12, 47), AutoSize = true });
		columnList.SetBounds(100, 12, 248, 24);
		valueBox.SetBounds(100, 44, 248, 24);
		okButton.SetBounds(192, 82, 75, 26);
		cancelButton.SetBounds(273, 82, 75, 26);
		okButton.Click += OkClick;
		Controls.AddRange(new Control[] { columnList, valueBox, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		var grid = GridRegistry.ActiveGrid;
		if (grid != null) foreach (var column in grid.Columns) if (column.IsVisible) columnList.Items.Add(column.Name);
		if (columnList.Items.Count != 0) columnList.SelectedIndex = 0;
	}

	void OkClick(object sender, EventArgs e) {
		var grid = GridRegistry.ActiveGrid;
		if (grid == null || columnList.SelectedIndex < 0) return;
		var name = columnList.Items[columnList.SelectedIndex].Text;
		var rows = grid.SelectedRows.Count != 0 ? grid.SelectedRows.ToList() : grid.ChildRows.ToList();
		foreach (var row in rows) {
			row.Cells[name].Value = valueBox.Text;
			if (row.DataBoundItem is System.ComponentModel.IEditableObject) ((System.ComponentModel.IEditableObject)row.DataBoundItem).EndEdit();
		}
		DialogResult = DialogResult.OK;
	}
}
