using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

/// <summary>
/// Picks any number of items from a checked list; the item equal to current starts checked. On
/// OK, Tag holds the indexes of the checked items, in list order. OK needs at least one.
/// </summary>
internal sealed class ItemSelectionForm : RadForm {
	private readonly RadListView itemsListView = new RadListView();

	private readonly RadButton okButton = new RadButton();

	private readonly RadButton cancelButton = new RadButton();

	public ItemSelectionForm(string title, string[] items, string current) {
		Text = title;
		itemsListView.ShowCheckBoxes = true;
		itemsListView.Dock = DockStyle.Fill;
		for (int i = 0; i < items.Length; i++)
			itemsListView.Items.Add(new ListViewDataItem(items[i]) { Tag = i, CheckState = items[i] == current ? ToggleState.On : ToggleState.Off });
		itemsListView.ItemCheckedChanged += (sender, e) => okButton.Enabled = itemsListView.CheckedItems.Count != 0;
		okButton.Text = "OK";
		okButton.Enabled = itemsListView.CheckedItems.Count != 0;
		okButton.Click += (sender, e) => {
			Tag = itemsListView.CheckedItems.Select(item => (int)item.Tag).ToArray();
			DialogResult = DialogResult.OK;
		};
		cancelButton.Text = "Cancel";
		cancelButton.DialogResult = DialogResult.Cancel;
		Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 40 };
		okButton.Location = new Point(110, 8);
		cancelButton.Location = new Point(230, 8);
		buttons.Controls.Add(okButton);
		buttons.Controls.Add(cancelButton);
		Controls.Add(itemsListView);
		Controls.Add(buttons);
		CancelButton = cancelButton;
		ClientSize = new Size(450, 400);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		MinimizeBox = false;
	}
}
