/*
 * Keeps a select-all checkbox in step with one list view, tree view or list control. Update
 * methods set the checkbox from counts while its handler is detached, so the change does not loop
 * back. Toggle methods apply the checkbox state to every item while the control's handler is
 * detached. Each constructor sets only one control, so only its matching Update and Toggle pair
 * may be called; the others find a null field.
 */
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

internal sealed class SelectAllToggleBinder
{
    /// <summary>
    /// Checkbox shared by all three modes; checkChangedHandler is the handler detached around
    /// programmatic updates to it.
    /// </summary>
    private RadCheckBox checkBox;

    private StateChangedEventHandler checkChangedHandler;

    private RadListView listView;

    private ListViewItemEventHandler itemCheckedHandler;

    private RadTreeView treeView;

    private TreeNodeCheckedEventHandler nodeCheckedHandler;

    private RadListControl listControl;

    private NotifyCollectionChangedEventHandler selectedItemsChangedHandler;

    /// <summary>
    /// List view mode: the checked items drive the checkbox.
    /// </summary>
    public SelectAllToggleBinder(RadCheckBox cbSaveAll, StateChangedEventHandler checkChangedHandler, RadListView rlvSaveConfigs, ListViewItemEventHandler itemCheckedHandler)
    {
        checkBox = cbSaveAll;
        this.checkChangedHandler = checkChangedHandler;
        listView = rlvSaveConfigs;
        this.itemCheckedHandler = itemCheckedHandler;
    }

    /// <summary>
    /// Tree view mode: checked nodes, counted against the top-level nodes, drive the checkbox.
    /// </summary>
    public SelectAllToggleBinder(RadCheckBox cbSaveAll, StateChangedEventHandler checkChangedHandler, RadTreeView rtvRows, TreeNodeCheckedEventHandler nodeChangedHandler)
    {
        checkBox = cbSaveAll;
        this.checkChangedHandler = checkChangedHandler;
        treeView = rtvRows;
        nodeCheckedHandler = nodeChangedHandler;
    }

    /// <summary>
    /// List control mode: the selected items drive the checkbox.
    /// </summary>
    public SelectAllToggleBinder(RadCheckBox cbSaveAll, StateChangedEventHandler checkChangedHandler, RadListControl rlcRows, NotifyCollectionChangedEventHandler selectedItemsChangedHandler)
    {
        checkBox = cbSaveAll;
        this.checkChangedHandler = checkChangedHandler;
        listControl = rlcRows;
        this.selectedItemsChangedHandler = selectedItemsChangedHandler;
    }

    public void UpdateListToggle()
    {
        UpdateToggleState(listView.CheckedItems.Count, listView.Items.Count);
    }

    /// <summary>
    /// On checks all items and Off unchecks them, after which the item handler is attached again
    /// and true is returned; Indeterminate is refused by setting the checkbox to Off and returning
    /// false.
    /// </summary>
    public bool ToggleAllListItems(ToggleState newState)
    {
        listView.ItemCheckedChanged -= itemCheckedHandler;
        if (newState == ToggleState.On)
        {
            listView.CheckAllItems();
        }
        else
        {
            if (newState == ToggleState.Indeterminate)
            {
                checkBox.ToggleState = ToggleState.Off;
                return false;
            }
            listView.UncheckAllItems();
        }
        listView.ItemCheckedChanged += itemCheckedHandler;
        return true;
    }

    public void UpdateTreeToggle()
    {
        // Compares CheckedNodes.Count with the count of the top-level Nodes only.
        UpdateToggleState(treeView.CheckedNodes.Count, treeView.Nodes.Count);
    }

    public bool ToggleAllTreeNodes(ToggleState newState)
    {
        treeView.NodeCheckedChanged -= nodeCheckedHandler;
        if (newState == ToggleState.On)
        {
            SetAllNodesChecked(val: true);
        }
        else
        {
            if (newState == ToggleState.Indeterminate)
            {
                checkBox.ToggleState = ToggleState.Off;
                return false;
            }
            SetAllNodesChecked(val: false);
        }
        treeView.NodeCheckedChanged += nodeCheckedHandler;
        return true;
    }

    /// <summary>
    /// Visits only the top-level nodes.
    /// </summary>
    private void SetAllNodesChecked(bool val)
    {
        foreach (RadTreeNode node in treeView.Nodes)
        {
            node.Checked = val;
        }
    }

    public void UpdateSelectionToggle()
    {
        UpdateToggleState(listControl.SelectedItems.Count, listControl.Items.Count);
    }

    public bool ToggleAllSelected(ToggleState newState)
    {
        listControl.SelectedItemsChanged -= selectedItemsChangedHandler;
        if (newState == ToggleState.On)
        {
            listControl.SelectAll();
        }
        else
        {
            if (newState == ToggleState.Indeterminate)
            {
                checkBox.ToggleState = ToggleState.Off;
                return false;
            }
            // The selection is cleared with SelectRange(-1, -1), and ActiveItem is reset to null.
            listControl.SelectRange(-1, -1);
            listControl.ActiveItem = null;
        }
        listControl.SelectedItemsChanged += selectedItemsChangedHandler;
        return true;
    }

    /// <summary>
    /// On when all items are marked, Off when none are, Indeterminate otherwise: 5 of 5 gives On, 0
    /// of 5 Off, 2 of 5 Indeterminate; an empty control (0 of 0) gives On because equality is
    /// tested first.
    /// </summary>
    private void UpdateToggleState(int count, int total)
    {
        checkBox.ToggleStateChanged -= checkChangedHandler;
        checkBox.ToggleState = ((count == total) ? ToggleState.On : ((count == 0) ? ToggleState.Off : ToggleState.Indeterminate));
        checkBox.ToggleStateChanged += checkChangedHandler;
    }
}
