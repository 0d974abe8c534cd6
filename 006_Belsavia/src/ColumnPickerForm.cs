using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

/// <summary>
/// A checked list of items (after 010's CheckedListDialog, without its select-all box). OK is enabled
/// once an item is checked and leaves the checked indexes into items, as int[], in Tag. The
/// preselected item, when it is in the list, starts checked.
/// </summary>
internal sealed class ColumnPickerForm : RadForm
{
	private readonly List<string> items;
	private readonly string preselect;
	private RadCheckedListBox listBox;
	private RadButton okButton;
	private RadButton cancelButton;

	public ColumnPickerForm(string title, List<string> items, string preselect)
	{
		InitializeComponent();
		Text = title;
		this.items = items;
		this.preselect = preselect;
	}

	private void OnLoad(object sender, EventArgs e)
	{
		listBox.BeginUpdate();
		foreach (string item in items)
		{
			listBox.Items.Add(item);
		}
		listBox.EndUpdate();
		int index = items.IndexOf(preselect);
		if (index != -1)
		{
			listBox.Items[index].CheckState = ToggleState.On;
		}
		UpdateOkButton();
	}

	private void OnItemCheckedChanged(object sender, ListViewItemEventArgs e)
	{
		UpdateOkButton();
	}

	private void UpdateOkButton()
	{
		okButton.Enabled = listBox.CheckedItems.Count != 0;
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		List<int> picked = new List<int>();
		for (int i = 0; i < listBox.Items.Count; i++)
		{
			if (listBox.Items[i].CheckState == ToggleState.On)
			{
				picked.Add(i);
			}
		}
		Tag = picked.ToArray();
		DialogResult = DialogResult.OK;
	}

	private void InitializeComponent()
	{
		listBox = new RadCheckedListBox();
		okButton = new RadButton();
		cancelButton = new RadButton();
		SuspendLayout();
		listBox.Location = new Point(12, 12);
		listBox.Size = new Size(368, 548);
		listBox.ItemCheckedChanged += OnItemCheckedChanged;
		okButton.Location = new Point(137, 574);
		okButton.Size = new Size(55, 24);
		okButton.Click += OnOkClick;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(200, 574);
		cancelButton.Size = new Size(55, 24);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(392, 610);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		Controls.Add(listBox);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Load += OnLoad;
		ResumeLayout(false);
	}
}
