/*
 * Keeps a "select all" checkbox and one bound control (a list view, tree view or list control) in
 * step in both directions. Each constructor stores the checkbox, its ToggleStateChanged handler,
 * the control and that control's change handler. The Update methods derive the checkbox state from
 * the control's counts. The Set methods push a checkbox state onto the control. Each side's
 * handler is detached while the other side is being changed, so the two handlers do not set each
 * other off.
 */
using System;
using System.Linq;
using System.Collections.Specialized;

using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using NotifyCollectionChangedEventHandler = Telerik.WinControls.Data.NotifyCollectionChangedEventHandler;

// Consolidates Duplicated Code
internal sealed class CheckAllSynchronizer
{
    /// <summary>
    /// The checkbox and its handler are used with all three control kinds, and every constructor
    /// sets both.
    /// </summary>
    RadCheckBox selectAllBox;
    StateChangedEventHandler selectAllHandler;
        
    /// <summary>
    /// Each constructor fills only the fields for its own control kind. An instance should
    /// therefore be driven only by the Update and Set pair that matches the constructor used,
    /// because the other control fields stay null.
    /// </summary>
    public CheckAllSynchronizer(RadCheckBox selectAll, StateChangedEventHandler selectAllHandler, RadListView list, ListViewItemEventHandler listHandler)
    {
        this.selectAllBox = selectAll;
        this.selectAllHandler = selectAllHandler;

        this.listView = list;
        this.listViewHandler = listHandler;
    }

    // Support for list views
    RadListView listView;
    ListViewItemEventHandler listViewHandler;
        
    /// <summary>
    /// Call this after items change so the checkbox compares CheckedItems against all Items.
    /// </summary>
    public void UpdateListToggleState()
    {
        this.UpdateToggleState(this.listView.CheckedItems.Count, this.listView.Items.Count);
    }

    /// <summary>
    /// Pushes a checkbox state onto the list with the list handler detached, so checking every item
    /// does not feed each change back into the checkbox logic. Returns false only for
    /// Indeterminate.
    /// </summary>
    public bool SetListCheckState(ToggleState state)
    {
        this.listView.ItemCheckedChanged -= this.listViewHandler;

        if (state == ToggleState.On)
        {
            this.listView.CheckAllItems();
        }
        else if (state == ToggleState.Indeterminate)
        {
            // Indeterminate is never applied to the list: the checkbox is set to Off instead and
            // the items are left as they were.
            this.selectAllBox.ToggleState = ToggleState.Off; // try reset
            return false;
        }
        else
        {
            this.listView.UncheckAllItems();
        }

        this.listView.ItemCheckedChanged += this.listViewHandler;
        return true;
    }

    // Support for tree views
    RadTreeView treeView;
    TreeNodeCheckedEventHandler treeViewHandler;
    public CheckAllSynchronizer(RadCheckBox selectAll, StateChangedEventHandler selectAllHandler, RadTreeView list, TreeNodeCheckedEventHandler listHandler)
    {
        this.selectAllBox = selectAll;
        this.selectAllHandler = selectAllHandler;

        this.treeView = list;
        this.treeViewHandler = listHandler;
    }
        
    public void UpdateTreeToggleState()
    {
        this.UpdateToggleState(this.treeView.CheckedNodes.Count, this.treeView.Nodes.Count);
    }

    public bool SetTreeCheckState(ToggleState state)
    {
        this.treeView.NodeCheckedChanged -= this.treeViewHandler;

        if (state == ToggleState.On)
        {
            this.SetAllNodesChecked(true);
        }
        else if (state == ToggleState.Indeterminate)
        {
            this.selectAllBox.ToggleState = ToggleState.Off;
            return false;
        }
        else
        {
            this.SetAllNodesChecked(false);
        }

        this.treeView.NodeCheckedChanged += this.treeViewHandler;
        return true;
    }

    /// <summary>
    /// Only the root-level Nodes collection is walked, and nested nodes are not assigned here.
    /// </summary>
    private void SetAllNodesChecked(bool value)
    {
        foreach (RadTreeNode node in this.treeView.Nodes)
            node.Checked = value;
    }

    // Support for list controls
    RadListControl listControl;
    NotifyCollectionChangedEventHandler listControlHandler;
    public CheckAllSynchronizer(RadCheckBox selectAll, StateChangedEventHandler selectAllHandler, RadListControl list, NotifyCollectionChangedEventHandler listHandler)
    {
        this.selectAllBox = selectAll;
        this.selectAllHandler = selectAllHandler;

        this.listControl = list;
        this.listControlHandler = listHandler;
    }
        
    /// <summary>
    /// For list controls the checkbox tracks selection rather than checking, comparing
    /// SelectedItems against Items.
    /// </summary>
    public void UpdateSelectionToggleState()
    {
        this.UpdateToggleState(this.listControl.SelectedItems.Count, this.listControl.Items.Count);
    }

    public bool SetSelectionState(ToggleState state)
    {
        this.listControl.SelectedItemsChanged -= this.listControlHandler;

        if (state == ToggleState.On)
        {
            this.listControl.SelectAll();
        }
        else if (state == ToggleState.Indeterminate)
        {
            this.selectAllBox.ToggleState = ToggleState.Off;
            return false;
        }
        else
        {
            // Off is handled by SelectRange(-1, -1) together with clearing ActiveItem below.
            this.listControl.SelectRange(-1, -1);

            // EventHandler still seeing the last row selected
            this.listControl.ActiveItem = null;
        }

        this.listControl.SelectedItemsChanged += this.listControlHandler;
        return true;
    }

    /// <summary>
    /// Detaches the checkbox handler while setting the state, so a programmatic update does not run
    /// the handler and push the state back to the control. For example, 3 of 3 gives On, 0 of 5
    /// gives Off and 2 of 5 gives Indeterminate. An empty control (0 of 0) gives On because the
    /// equality test comes first.
    /// </summary>
    private void UpdateToggleState(int checkedCt, int itemsCt)
    {
        this.selectAllBox.ToggleStateChanged -= this.selectAllHandler;
        this.selectAllBox.ToggleState = checkedCt == itemsCt ? ToggleState.On : (checkedCt == 0 ? ToggleState.Off : ToggleState.Indeterminate);
        this.selectAllBox.ToggleStateChanged += this.selectAllHandler;
    }
}
