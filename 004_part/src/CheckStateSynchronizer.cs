using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

/// <summary>
/// Keeps a select-all checkbox in step with one list view, tree view or list control. Each
/// constructor sets only one of them, so call only the matching methods.
/// </summary>
internal sealed class CheckStateSynchronizer
{
    private RadCheckBox cCheckBox;
    private StateChangedEventHandler cCheckBoxChanged;
    private RadListView cListView;
    private ListViewItemEventHandler cListViewChanged;
    private RadTreeView cTreeView;
    private TreeNodeCheckedEventHandler cTreeViewChanged;
    private RadListControl cListControl;
    private NotifyCollectionChangedEventHandler cListControlChanged;

    public CheckStateSynchronizer(RadCheckBox uCheckBox, StateChangedEventHandler uCheckBoxChanged, RadListView uListView, ListViewItemEventHandler uListViewChanged)
    {
        cCheckBox = uCheckBox;
        cCheckBoxChanged = uCheckBoxChanged;
        cListView = uListView;
        cListViewChanged = uListViewChanged;
    }

    public CheckStateSynchronizer(RadCheckBox uCheckBox, StateChangedEventHandler uCheckBoxChanged, RadTreeView uTreeView, TreeNodeCheckedEventHandler uTreeViewChanged)
    {
        cCheckBox = uCheckBox;
        cCheckBoxChanged = uCheckBoxChanged;
        cTreeView = uTreeView;
        cTreeViewChanged = uTreeViewChanged;
    }

    public CheckStateSynchronizer(RadCheckBox uCheckBox, StateChangedEventHandler uCheckBoxChanged, RadListControl uListControl, NotifyCollectionChangedEventHandler uListControlChanged)
    {
        cCheckBox = uCheckBox;
        cCheckBoxChanged = uCheckBoxChanged;
        cListControl = uListControl;
        cListControlChanged = uListControlChanged;
    }

    public void UpdateListViewState()
    {
        SyncCheckBox(cListView.CheckedItems.Count, cListView.Items.Count);
    }

    public bool ApplyListViewToggle(ToggleState uState)
    {
        // The item handler is detached so that checking every item does not raise it once per item
        // and feed back into the checkbox. It is attached again before returning true.
        cListView.ItemCheckedChanged -= cListViewChanged;
        if (uState == ToggleState.On)
        {
            //Check all
            cListView.CheckAllItems();
        }
        else
        {
            // An indeterminate request changes no items; the box is forced to off, and false tells
            // the caller nothing was applied.
            if (uState == ToggleState.Indeterminate)
            {
                //Back to empty
                cCheckBox.ToggleState = ToggleState.Off;
                return false;
            }
            //Remove all
            cListView.UncheckAllItems();
        }
        cListView.ItemCheckedChanged += cListViewChanged;
        return true;
    }

    public void UpdateTreeViewState()
    {
        SyncCheckBox(cTreeView.CheckedNodes.Count, cTreeView.Nodes.Count);
    }

    public bool ApplyTreeViewToggle(ToggleState uState)
    {
        // Same detach, apply and reattach order as the list view version.
        cTreeView.NodeCheckedChanged -= cTreeViewChanged;
        if (uState == ToggleState.On)
        {
            //Check all
            SetAllNodesChecked(true);
        }
        else
        {
            if (uState == ToggleState.Indeterminate)
            {
                //Back to empty
                cCheckBox.ToggleState = ToggleState.Off;
                return false;
            }
            //Remove all
            SetAllNodesChecked(false);
        }
        cTreeView.NodeCheckedChanged += cTreeViewChanged;
        return true;
    }

    private void SetAllNodesChecked(bool uChecked)
    {
        // Only top-level nodes are visited here.
        foreach (RadTreeNode node in cTreeView.Nodes)
        {
            node.Checked = uChecked;
        }
    }

    public void UpdateListControlState()
    {
        // For the list control, selection stands in for checking.
        SyncCheckBox(cListControl.SelectedItems.Count, cListControl.Items.Count);
    }

    public bool ApplyListControlToggle(ToggleState uState)
    {
        cListControl.SelectedItemsChanged -= cListControlChanged;
        if (uState == ToggleState.On)
        {
            //Select all
            cListControl.SelectAll();
        }
        else
        {
            if (uState == ToggleState.Indeterminate)
            {
                //Back to empty
                cCheckBox.ToggleState = ToggleState.Off;
                return false;
            }
            //Remove all
            cListControl.SelectRange(-1, -1);
            cListControl.ActiveItem = null;
        }
        cListControl.SelectedItemsChanged += cListControlChanged;
        return true;
    }

    private void SyncCheckBox(int uCheckedCount, int uTotalCount)
    {
        // The handler is detached so that setting the state here does not re-enter the toggle
        // logic.
        cCheckBox.ToggleStateChanged -= cCheckBoxChanged;
        // Equal counts give On, including an empty list (0 of 0); none checked gives Off; anything
        // between gives Indeterminate, e.g. 3 of 5.
        cCheckBox.ToggleState = uCheckedCount == uTotalCount
            ? ToggleState.On
            : uCheckedCount == 0 ? ToggleState.Off : ToggleState.Indeterminate;
        cCheckBox.ToggleStateChanged += cCheckBoxChanged;
    }
}
