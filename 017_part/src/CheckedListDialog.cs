using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

/// <summary>
/// Lets the user check several items of a list. After OK, Tag holds the indexes of the checked
/// items in list order; OK is enabled only while at least one item is checked.
/// </summary>
internal sealed class CheckedListDialog : RadForm
{
    private readonly IList<string> items;
    private readonly string selection;
    private RadCheckedListBox listBox;
    private RadButton okButton;
    private RadButton cancelButton;

    /// <summary>
    /// The selection, when it is one of the items, starts checked.
    /// </summary>
    public CheckedListDialog(string title, IList<string> items, string selection)
    {
        InitializeComponent();
        Text = title;
        this.items = items;
        this.selection = selection;
    }

    private void Dialog_Load(object sender, EventArgs e)
    {
        listBox.BeginUpdate();
        foreach (var item in items)
            listBox.Items.Add(item);
        listBox.EndUpdate();
        int index = items.IndexOf(selection);
        if (index != -1)
            listBox.Items[index].CheckState = ToggleState.On;
        okButton.Enabled = listBox.CheckedItems.Count != 0;
    }

    private void List_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
    {
        okButton.Enabled = listBox.CheckedItems.Count != 0;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        var checkedIndexes = new List<int>();
        for (var i = 0; i < listBox.Items.Count; i++)
        {
            if (listBox.Items[i].CheckState == ToggleState.On)
                checkedIndexes.Add(i);
        }
        Tag = checkedIndexes.ToArray();
        DialogResult = DialogResult.OK;
    }

    private void InitializeComponent()
    {
        listBox = new RadCheckedListBox();
        okButton = new RadButton();
        cancelButton = new RadButton();
        ((ISupportInitialize)listBox).BeginInit();
        ((ISupportInitialize)okButton).BeginInit();
        ((ISupportInitialize)cancelButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        listBox.AllowRemove = false;
        listBox.Location = new Point(12, 12);
        listBox.Name = "listBox";
        listBox.Size = new Size(368, 420);
        listBox.TabIndex = 2;
        listBox.ItemCheckedChanged += new ListViewItemEventHandler(List_ItemCheckedChanged);
        okButton.Location = new Point(137, 444);
        okButton.Name = "okButton";
        okButton.Size = new Size(55, 24);
        okButton.TabIndex = 0;
        okButton.Click += new EventHandler(OkButton_Click);
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(200, 444);
        cancelButton.Name = "cancelButton";
        cancelButton.Size = new Size(55, 24);
        cancelButton.TabIndex = 1;
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(392, 480);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(listBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "CheckedListDialog";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Load += new EventHandler(Dialog_Load);
        ((ISupportInitialize)listBox).EndInit();
        ((ISupportInitialize)okButton).EndInit();
        ((ISupportInitialize)cancelButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }
}
