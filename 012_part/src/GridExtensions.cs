using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using Telerik.WinControls.UI;

//*****************************************************************************
//  Class: GridExtensions
//
//  Description:
//
//  Various methods for manipulating RadGridView objects.
//
//*****************************************************************************

internal static class GridExtensions
{
    //*************************************************************************
    //  Method: ApplyGridOptions()
    //
    //  Description:
    //
    //  Sets all the main options for a RadGridView.
    //
    //  Arguments:
    //
    //      gwvPhone: The RadGridView to modify.
    //
    //      options: Options to use.
    //
    //*************************************************************************

    public static void ApplyGridOptions

    (
        this RadGridView gwvPhone,
        GridOptions options
    )
    {
        // Each grid property takes the option paired with it on its own line, one assignment per
        // property.
        gwvPhone.AllowAddNewRow = options.ShowGroupPanel;
        gwvPhone.AllowCellContextMenu = options.AllowResize;
        gwvPhone.AllowColumnHeaderContextMenu = options.AllowReorder;
        gwvPhone.AllowColumnChooser = options.ShowFilter;
        gwvPhone.AllowColumnReorder = options.AllowSort;
        gwvPhone.AllowRowResize = options.AllowGrouping;
        gwvPhone.EnableAlternatingRowColor = options.ShowTotals;
        gwvPhone.EnableFiltering = options.ShowHeader;
        gwvPhone.EnableGrouping = options.IsReadOnly;
        gwvPhone.EnableSorting = options.AllowEditing;
        gwvPhone.MultiSelect = options.AllowCopy;
        gwvPhone.ReadOnly = options.AllowPaste;
        gwvPhone.SelectionMode = options.SelectionMode;
        gwvPhone.ShowFilteringRow = options.ShowRowHeader;
        gwvPhone.ShowHeaderCellButtons = options.ShowIndicators;
        gwvPhone.ShowRowHeaderColumn = options.AutoSize;

        // The handler is static, so a single method serves the filter popups of every grid this is
        // applied to.
        gwvPhone.FilterPopupInitialized += 
            new FilterPopupInitializedEventHandler(
                gwvPhone_FilterPopupInitialized);
    }

    //*************************************************************************
    //  Method: gwvPhone_FilterPopupInitialized()
    //
    //  Description:
    //
    //  Handles the FilterPopupInitialized event on a RadGridView.
    //
    //  Arguments:
    //
    //      (Unused)
    //
    //      e: Specifies the filter popup control being initialized.
    //
    //  Remarks:
    //
    //  The following custom features are set for a list filter menu:
    //
    //  1) Blanks are not allowed in the list of distinct values.
    //
    //  2) A "Copy" option is inserted below the first item. See
    //  gwvPhoneColumn_CopyOption_Click().
    //
    //*************************************************************************

    private static void gwvPhone_FilterPopupInitialized

    (
        Object sender,
        FilterPopupInitializedEventArgs e
    )
    {
        RadListFilterPopup oRadListFilterPopup =
            e.FilterPopup as RadListFilterPopup;

        if (oRadListFilterPopup != null)
        {
            // Blanks aren't allowed. See method header comments.

            oRadListFilterPopup.MenuTreeElement.EnableBlanks = false;

            // The copy option reads this static field later, so it always works on the tree of the
            // most recently initialized list filter popup.
            s_oFilterMenuTreeViewElement =
                oRadListFilterPopup.MenuTreeElement.TreeView.TreeViewElement;

            RadMenuItem oCopyCheckedOption = new RadMenuItem();

            oCopyCheckedOption.StretchVertically = false;

            oCopyCheckedOption.Text = "Copy";

            oCopyCheckedOption.ToolTipText = String.Concat(
                "Copy the checked items to the clipboard." );

            oCopyCheckedOption.Click += new System.EventHandler(
                gwvPhoneColumn_CopyOption_Click);

            // Index 1 puts the option directly below the popup's first item.
            oRadListFilterPopup.Items.Insert(1, oCopyCheckedOption);
        }
    }
    //*************************************************************************
    //  Method: gwvPhoneColumn_CopyOption_Click()
    //
    //  Description:
    //
    //  Handles the Click event on the "Copy" item in a column's filtering menu.
    //
    //  Arguments:
    //
    //      (Unused)
    //
    //      (Unused)
    //
    //*************************************************************************

    private static void gwvPhoneColumn_CopyOption_Click

    (
        Object sender,
        EventArgs e
    )
    {
        StringBuilder oStandardPhones = new StringBuilder();

        // The values are taken from the children of the last root node of the menu tree.
        RadTreeNode oFilterTreeNodes = s_oFilterMenuTreeViewElement.Nodes.Last();

        foreach (RadTreeNode oFilterTreeNode in oFilterTreeNodes.Nodes)
        {
            // The "(Select All)" node can itself be checked, but it is not a value, so it is left
            // out.
            if ( oFilterTreeNode.Checked
                &&
                oFilterTreeNode.Text != "(Select All)"
                )
            {
                // Every value is followed by a line break, so the text also ends with one, e.g.
                // "A\r\nB\r\n".
                oStandardPhones.Append(oFilterTreeNode.Text + Environment.NewLine);
            }
        }

        String sStandardPhones = oStandardPhones.ToString();

        // If nothing is checked, or only blank text is checked, the clipboard is left unchanged.
        if ( !String.IsNullOrWhiteSpace(sStandardPhones) )
        {
            System.Windows.Clipboard.SetText(sStandardPhones);
        }
    }

    //*************************************************************************
    //  Method: ConfigureColumns()
    //
    //  Description:
    //
    //  Marks the known date-time columns, sets the format strings of marked
    //  columns, centers the text of visible columns and adds a custom filter
    //  menu to marked columns.
    //
    //  Arguments:
    //
    //      gwvPhone: The RadGridView to modify.
    //
    //*************************************************************************

    public static void ConfigureColumns

    (
        this RadGridView gwvPhone
    )
    {
        // Only a grid bound to a DataTable is configured; any other data source is left untouched.
        DataTable oDataTable = gwvPhone.DataSource as DataTable;

        if (oDataTable == null)
        {
            return;
        }

        Boolean bPhoneColumnFound = false;
        Boolean bTimestampColumnFound = false;

        DataColumnCollection oDataColumns = oDataTable.Columns;

        // A column is marked only when it exists and is typed DateTime. A column with the same
        // name but another type stays unmarked.
        if ( oDataColumns.Contains(GridViewData.DataTableColumnName_Phone1) )
        {
            DataColumn oDataColumn = oDataColumns[GridViewData.DataTableColumnName_Phone1];

            if (oDataColumn.DataType == typeof(DateTime) )
            {
                DataColumnExtensions.MarkDate(oDataColumn);
            }
        }

        if ( oDataColumns.Contains(GridViewData.DataTableColumnName_Timestamp) )
        {
            DataColumn oDataColumn = oDataColumns[GridViewData
                .DataTableColumnName_Timestamp];

            if (oDataColumn.DataType == typeof(DateTime) )
            {
                DataColumnExtensions.MarkTime(oDataColumn);
            }
        }

        for (Int32 i = 0; i < oDataColumns.Count; i++)
        {
            DataColumn oDataColumn = oDataColumns[i];
            // Grid columns are read at the same index as the data columns, so this relies on both
            // collections having the same order.
            GridViewDataColumn oGridViewDataColumn = gwvPhone.Columns[i];

            if ( DataColumnExtensions.IsMarkedDate(oDataColumn) )
            {
                // The found flags decide whether the custom filter popup handler gets hooked up
                // below.
                bPhoneColumnFound = true;
                oGridViewDataColumn.FormatString = "{0:g}";
            }
            else if ( DataColumnExtensions.IsMarkedTime(oDataColumn) )
            {
                bTimestampColumnFound = true;
                oGridViewDataColumn.FormatString = "{0:g}";
            }
            else if (!oGridViewDataColumn.IsVisible || 
                 oDataColumn.DataType == typeof(String) && !DataColumnExtensions
                    .IsMarkedCentered(oDataColumn) )
            {
                // A hidden column, or a string column without the centered marker, keeps its
                // default alignment. Marked columns are centered even when hidden.
                continue;
            }

            oGridViewDataColumn.TextAlignment = ContentAlignment.MiddleCenter;
        }

        // The handler is subscribed only when at least one marked column exists. Grids without one
        // keep the default filter popups.
        if (bPhoneColumnFound || bTimestampColumnFound)
        {
            // Use a custom filtering menu for the marked columns. See
            // gwvPhone_FilterPopupRequired().

            gwvPhone.FilterPopupRequired += new
                FilterPopupRequiredEventHandler(
                    gwvPhone_FilterPopupRequired);
        }
    }
    //*************************************************************************
    //  Method: gwvPhone_FilterPopupRequired()
    //
    //  Description:
    //
    //  Handles the FilterPopupRequired event on a RadGridView.
    //
    //  Arguments:
    //
    //      (Unused)
    //
    //      e: Specifies the filter popup control being required.
    //
    //  Remarks:
    //
    //  Any marked column gets a list filter menu. See the ConfigureColumns()
    //  method in this class.
    //
    //*************************************************************************

    private static void gwvPhone_FilterPopupRequired

    (
        Object sender,
        FilterPopupRequiredEventArgs e
    )
    {
        DataTable oDataTable = e.Column.OwnerTemplate.DataSource as DataTable;

        if (oDataTable != null)
        {
            // The data column is found by the grid column's name, not by its position.
            DataColumn oDataColumn = oDataTable.Columns[e.Column.Name];

            if ( DataColumnExtensions.IsMarkedDate(oDataColumn)
                || DataColumnExtensions.IsMarkedTime(oDataColumn)
                )
            {
                e.FilterPopup = new RadListFilterPopup(e.Column);
            }
        }
    }

    //*************************************************************************
    //  Method: ExportToDataTable()
    //
    //  Description:
    //
    //  Copies the visible columns of a RadGridView and the values of its rows
    //  into a new DataTable.
    //
    //  Arguments:
    //
    //      gwvPhone: The RadGridView object to get the contents of.
    //
    //      odtValues: Where the new DataTable gets returned. It has the same
    //      number of rows as the RadGridView, but typically fewer columns,
    //      because invisible columns are excluded.
    //
    //      bChildRows: true to get the data from the RadGridView's child rows.
    //      false to get the data from the RadGridView's rows.
    //
    //  Returns:
    //
    //      true if successful.
    //
    //  Remarks:
    //
    //  The RadGridView object's DataSource must be a DataTable.
    //
    //  The RadGridView columns are matched up with the columns of the bound
    //  DataTable by name. This allows the column ordering in the RadGridView
    //  to differ from the ordering in the DataTable that the RadGridView is
    //  bound to.
    //
    //  The extended properties of the table and of the copied columns are
    //  copied as well.
    //
    //*************************************************************************

    public static Boolean ExportToDataTable

    (
        this RadGridView gwvPhone,
        out DataTable odtValues,
        Boolean bChildRows
    )
    {
        DataTable odtValuesOriginal = gwvPhone.DataSource as DataTable;

        if (odtValuesOriginal == null)
        {
            // The out value must be set on every path, so it is null when the method returns
            // false.
            odtValues = null;
            return (false);
        }

        odtValues = new DataTable();

        // Add the visible columns from the original DataTable (from the
        // RadGridView) to the resulting DataTable.

        List<Int32> oVisibleOriginalColumnOrdinals =
            new List<Int32>(gwvPhone.Columns.Count);

        for (Int32 i = 0; i < gwvPhone.Columns.Count; i++)
        {
            GridViewDataColumn oGridViewDataColumn = (gwvPhone.Columns[i] as
                GridViewDataColumn);

            if (!oGridViewDataColumn.IsVisible)
            {
                // Skip this column.

                continue;
            }

            // The original ordinal is looked up by name, so the order of the new columns follows
            // the grid's column order.
            oVisibleOriginalColumnOrdinals.Add(
                odtValuesOriginal.Columns[oGridViewDataColumn.Name].Ordinal);

            DataColumn oDataColumnNew = odtValues.Columns.Add(
                oGridViewDataColumn.Name, oGridViewDataColumn.DataType);

            if (oGridViewDataColumn.TextAlignment == ContentAlignment
                .MiddleCenter)
            {
                // Centered grid columns get the centered marker in the new table, carrying the alignment
                // over as a marker.
                DataColumnExtensions.MarkCentered(oDataColumnNew);
            }
        }

        IEnumerable<GridViewRowInfo> oGridViewRowInfos;

        if (!bChildRows)
        {
            oGridViewRowInfos = gwvPhone.Rows;
        }
        else
        {
            oGridViewRowInfos = gwvPhone.ChildRows;
        }

        Int32 iVisibleOriginalColumnOrdinals =
            oVisibleOriginalColumnOrdinals.Count;

        // One buffer is reused for every row. Rows.Add copies the values into the new row, so
        // overwriting the buffer on the next pass does not change earlier rows.
        Object[] aoColumnValues = new Object[iVisibleOriginalColumnOrdinals];

        foreach (GridViewRowInfo oGridViewRowInfo in oGridViewRowInfos)
        {
            DataRow oDataRowOriginal =
                GridRowExtensions.GetDataRow(oGridViewRowInfo);

            // Values are picked by original ordinal. For example, visible ordinals [3, 0] yield
            // the row { item 3, item 0 }.
            Object[] aoColumnValuesOriginal = oDataRowOriginal.ItemArray;

            for (Int32 i = 0; i < iVisibleOriginalColumnOrdinals; i++)
            {
                aoColumnValues[i] =
                    aoColumnValuesOriginal[oVisibleOriginalColumnOrdinals[i]];
            }

            // Rows are copied in the grid's row order, so sorting shown in the grid carries over
            // to the new table.
            odtValues.Rows.Add(aoColumnValues);
        }

        // Keys already set on the new table are overwritten by the original table's values.
        foreach ( DictionaryEntry oExtendedProperty in
            odtValuesOriginal.ExtendedProperties )
        {
            odtValues.ExtendedProperties[oExtendedProperty.Key] =
                oExtendedProperty.Value;
        }

        // New column i matches entry i of the ordinal list because both were filled in the same
        // loop.
        for (Int32 i = 0; i < iVisibleOriginalColumnOrdinals; i++)
        {
            DataColumn oDataColumnNew = odtValues.Columns[i];

            foreach ( DictionaryEntry oExtendedProperty in
                odtValuesOriginal.Columns[oVisibleOriginalColumnOrdinals[i]]
                .ExtendedProperties )
            {
                oDataColumnNew.ExtendedProperties[oExtendedProperty.Key] =
                    oExtendedProperty.Value;
            }
        }

        return (true);
    }

    //*************************************************************************
    //  Field: s_oFilterMenuTreeViewElement
    //
    //  The tree view element of the most recently initialized filtering menu.
    //*************************************************************************

    private static RadTreeViewElement s_oFilterMenuTreeViewElement;
}
