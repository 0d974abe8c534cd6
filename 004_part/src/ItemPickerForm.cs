using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal sealed partial class ItemPickerForm : RadForm
{
    private IEnumerable<string> cItems;
    public ItemPickerForm(string uTitle, IEnumerable<string> uSource)
    {
        InitializeComponent();

        this.Text = uTitle;
        cItems = uSource;
    }

    private void ItemPickerForm_Load(object sender, EventArgs e)
    {
        cRadListControl.BeginUpdate();
        cRadListControl.Items.AddRange(cItems);
        cRadListControl.EndUpdate();
        // The first entry is preselected so that pressing OK without clicking still returns an
        // index.
        cRadListControl.SelectedIndex = 0;
    }

    private void cRadButtonOK_Click(object sender, EventArgs e)
    {
        // The caller reads the chosen index from Tag after an OK result; Cancel leaves Tag unset.
        this.Tag = cRadListControl.SelectedIndex;
    }

    private void cRadButtonCancel_Click(object sender, EventArgs e)
    {
    }

    private void cRadListControl_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // Only a double click on an item accepts; a double click on empty space does nothing.
        if (cRadListControl.ElementTree.GetElementAtPoint(e.Location) is RadListVisualItem item)
        {
            cRadListControl.SelectedIndex = item.Data.Index;
            cRadButtonOK.PerformClick();
        }
    }
}
