using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

/// <summary>
/// Lets the user check items of a list (010's CheckedListDialog, with the checked indexes passed
/// in); on OK, Tag holds the checked indexes in list order.
/// </summary>
internal sealed class CheckListDialog : RadForm
{
    private readonly string[] items;
    private readonly int[] checkedIndexes;
    private SelectAllToggleBinder binder;
    private readonly RadCheckedListBox listBox = new RadCheckedListBox { Location = new Point(12, 36), Size = new Size(368, 480) };
    private readonly RadCheckBox selectAllCheckBox = new RadCheckBox { Location = new Point(14, 12), Size = new Size(120, 18), IsThreeState = true };
    private readonly RadButton okButton = new RadButton { Location = new Point(137, 550), Size = new Size(55, 24) };
    private readonly RadButton cancelButton = new RadButton { Location = new Point(200, 550), Size = new Size(55, 24), DialogResult = DialogResult.Cancel };

    public CheckListDialog(string[] items, int[] checkedIndexes)
    {
        this.items = items;
        this.checkedIndexes = checkedIndexes;
        ClientSize = new Size(392, 586);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        StartPosition = FormStartPosition.CenterScreen;
        ShowInTaskbar = false;
        Controls.AddRange(new Control[] { selectAllCheckBox, listBox, okButton, cancelButton });
        AcceptButton = okButton;
        CancelButton = cancelButton;
        okButton.Click += OnOkClick;
        Load += OnDialogLoad;
    }

    private void OnDialogLoad(object sender, EventArgs e)
    {
        binder = new SelectAllToggleBinder(selectAllCheckBox, OnSelectAllChanged, listBox, OnItemCheckedChanged);
        listBox.BeginUpdate();
        foreach (string item in items)
        {
            listBox.Items.Add(item);
        }
        listBox.EndUpdate();
        foreach (int index in checkedIndexes)
        {
            listBox.Items[index].CheckState = ToggleState.On;
        }
        listBox.ItemCheckedChanged += OnItemCheckedChanged;
        selectAllCheckBox.ToggleStateChanged += OnSelectAllChanged;
        binder.UpdateListToggle();
        UpdateOkButton();
    }

    private void OnSelectAllChanged(object sender, StateChangedEventArgs e)
    {
        if (binder.ToggleAllListItems(e.ToggleState))
        {
            UpdateOkButton();
        }
    }

    private void OnItemCheckedChanged(object sender, ListViewItemEventArgs e)
    {
        binder.UpdateListToggle();
        UpdateOkButton();
    }

    private void UpdateOkButton()
    {
        okButton.Enabled = listBox.CheckedItems.Count != 0;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        Tag = Enumerable.Range(0, listBox.Items.Count).Where(i => listBox.Items[i].CheckState == ToggleState.On).ToArray();
        DialogResult = DialogResult.OK;
    }
}
