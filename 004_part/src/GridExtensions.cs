using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using Telerik.WinControls.UI;

/// <summary>
/// Grid helpers; the formatting and export helpers act only when DataSource is a DataTable.
/// </summary>
internal static class GridExtensions
{
    /// <summary>
    /// Shared by all grids. It holds the tree of the filter popup opened most recently, and the
    /// copy item reads it when clicked.
    /// </summary>
    private static RadTreeViewElement m_TreeViewElement;

    public static void ApplyGridSettings(this RadGridView gridView, GridSettings group)
    {
        gridView.AllowAddNewRow = group.AllowAddNewRow;
        gridView.AllowCellContextMenu = group.AllowCellContextMenu;
        gridView.AllowColumnHeaderContextMenu = group.AllowColumnHeaderContextMenu;
        gridView.AllowColumnChooser = group.AllowColumnChooser;
        gridView.AllowColumnReorder = group.AllowColumnReorder;
        gridView.AllowRowResize = group.AllowRowResize;
        gridView.EnableAlternatingRowColor = group.EnableAlternatingRowColor;
        gridView.EnableFiltering = group.EnableFiltering;
        gridView.EnableGrouping = group.EnableGrouping;
        gridView.EnableSorting = group.EnableSorting;
        gridView.MultiSelect = group.MultiSelect;
        gridView.ReadOnly = group.ReadOnly;
        gridView.SelectionMode = group.SelectionMode;
        gridView.ShowFilteringRow = group.ShowFilteringRow;
        gridView.ShowHeaderCellButtons = group.ShowHeaderCellButtons;
        gridView.ShowRowHeaderColumn = group.ShowRowHeaderColumn;
        // Call once per grid: each call subscribes again, and every subscription inserts its own
        // copy item.
        gridView.FilterPopupInitialized += GridView_FilterPopupInitialized;
    }

    private static void GridView_FilterPopupInitialized(object sender, FilterPopupInitializedEventArgs e)
    {
        RadListFilterPopup radListFilterPopup = e.FilterPopup as RadListFilterPopup;
        if (radListFilterPopup is not null)
        {
            radListFilterPopup.MenuTreeElement.EnableBlanks = false;
            m_TreeViewElement = radListFilterPopup.MenuTreeElement.TreeView.TreeViewElement;
            RadMenuItem item = new RadMenuItem
            {
                StretchVertically = false,
                Text = "Copy values",
                ToolTipText = "Copy visible values."
            };
            item.Click += Item_Click;
            // Index 1 places the item second in the popup's menu.
            radListFilterPopup.Items.Insert(1, item);
        }
    }

    private static void Item_Click(object sender, EventArgs e)
    {
        StringBuilder stringBuilder = new StringBuilder();
        // Values come from the children of the last root node of the stored tree, so the copy
        // reflects the popup opened last.
        foreach (RadTreeNode node in m_TreeViewElement.Nodes.Last().Nodes)
        {
            // "(Select All)" is a list entry rather than a value, so it is never copied.
            if (node.Checked && node.Text != "(Select All)")
            {
                _ = stringBuilder.Append(node.Text + Environment.NewLine);
            }
        }
        string value = stringBuilder.ToString();
        // With nothing checked the clipboard is left untouched. Otherwise each value ends with a
        // newline, including the last.
        if (!string.IsNullOrWhiteSpace(value))
        {
            Clipboard.SetText(value);
        }
    }

    /// <summary>
    /// Boolean and region-country-code columns also get a list filter popup, which adds the copy
    /// item.
    /// </summary>
    public static void FormatGridColumns(this RadGridView gridView)
    {
        if (gridView.DataSource is not DataTable dataTable)
        {
            return;
        }
        bool hasBooleanColumn = false;
        bool hasCountryCodeColumn = false;
        DataColumnCollection columns = dataTable.Columns;
        if (columns.Contains("RangeStart"))
        {
            DataColumn dataColumn = columns["RangeStart"];
            if (dataColumn.DataType == typeof(DateTime))
            {
                GridColumnHelper.SetDateFormat2NoCondFormatProperty(dataColumn);
            }
        }
        if (columns.Contains("RangeEnd"))
        {
            DataColumn dataColumn2 = columns["RangeEnd"];
            if (dataColumn2.DataType == typeof(DateTime))
            {
                GridColumnHelper.SetDateFormat4NoCondFormatProperty(dataColumn2);
            }
        }
        for (int i = 0; i < columns.Count; i++)
        {
            DataColumn dataColumn3 = columns[i];
            // Assumes grid column i is bound to table column i, in the same order and count.
            GridViewDataColumn gridViewDataColumn = gridView.Columns[i];
            if (GridColumnHelper.IsBooleanColumn(dataColumn3))
            {
                hasBooleanColumn = true;
                gridViewDataColumn.FormatString = "Yes;No";
            }
            else if (GridColumnHelper.IsRegionCountryCodeColumn(dataColumn3))
            {
                hasCountryCodeColumn = true;
                gridViewDataColumn.FormatString = "{0}: {1}";
            }
            else if (!gridViewDataColumn.IsVisible || (!(dataColumn3.DataType != typeof(string)) && !GridColumnHelper.HasRetrieveDescription(dataColumn3)))
            {
                continue;
            }
            // ExportVisibleData treats MiddleCenter as its signal to call MarkAsBooleanColumn, so
            // changing this alignment changes the export.
            gridViewDataColumn.TextAlignment = ContentAlignment.MiddleCenter;
        }
        if (hasBooleanColumn || hasCountryCodeColumn)
        {
            // Added on every call, like the popup handler in ApplyGridSettings.
            gridView.FilterPopupRequired += GridView_FilterPopupRequired;
        }
    }

    private static void GridView_FilterPopupRequired(object sender, FilterPopupRequiredEventArgs e)
    {
        if (e.Column.OwnerTemplate.DataSource is DataTable dataTable)
        {
            DataColumn dataColumn = dataTable.Columns[e.Column.Name];
            if (GridColumnHelper.IsBooleanColumn(dataColumn) || GridColumnHelper.IsRegionCountryCodeColumn(dataColumn))
            {
                // A list popup raises FilterPopupInitialized, which adds the copy item to it.
                e.FilterPopup = new RadListFilterPopup(e.Column);
            }
        }
    }

    /// <summary>
    /// Copies visible columns in grid order. When filtered is true, ChildRows supplies the rows
    /// left after filtering; otherwise all Rows are used. Returns false with a null table when the
    /// source is not a DataTable.
    /// </summary>
    public static bool ExportVisibleData(this RadGridView gridView, out DataTable sourceDataTable, bool filtered)
    {
        if (gridView.DataSource is not DataTable dataTable)
        {
            sourceDataTable = null;
            return false;
        }
        sourceDataTable = new DataTable();
        List<int> list = new List<int>(gridView.Columns.Count);
        for (int i = 0; i < gridView.Columns.Count; i++)
        {
            GridViewDataColumn gridViewDataColumn = gridView.Columns[i];
            if (gridViewDataColumn.IsVisible)
            {
                list.Add(dataTable.Columns[gridViewDataColumn.Name].Ordinal);
                DataColumn dataColumn4 = sourceDataTable.Columns.Add(gridViewDataColumn.Name, gridViewDataColumn.DataType);
                // Every centered column is marked, whatever its type.
                if (gridViewDataColumn.TextAlignment == ContentAlignment.MiddleCenter)
                {
                    GridColumnHelper.MarkAsBooleanColumn(dataColumn4);
                }
            }
        }
        IEnumerable<GridViewRowInfo> obj = ((!filtered) ? ((IEnumerable<GridViewRowInfo>)gridView.Rows) : ((IEnumerable<GridViewRowInfo>)gridView.ChildRows));
        int count = list.Count;
        // One buffer serves all rows: Rows.Add builds a new DataRow from the values, so reuse does
        // not link rows together.
        object[] values = new object[count];
        foreach (GridViewRowInfo item2 in obj)
        {
            // itemArray is indexed by source ordinal, so the converted row must follow the source
            // table's column order.
            object[] itemArray = RowConverter.ToDataRow(item2).ItemArray;
            for (int j = 0; j < count; j++)
            {
                values[j] = itemArray[list[j]];
            }
            sourceDataTable.Rows.Add(values);
        }
        foreach (DictionaryEntry extendedProperty in dataTable.ExtendedProperties)
        {
            sourceDataTable.ExtendedProperties[extendedProperty.Key] = extendedProperty.Value;
        }
        for (int k = 0; k < count; k++)
        {
            DataColumn dataColumn = sourceDataTable.Columns[k];
            // Runs after MarkAsBooleanColumn, so a key present on the source column replaces the
            // mark's value.
            foreach (DictionaryEntry extendedProperty2 in dataTable.Columns[list[k]].ExtendedProperties)
            {
                dataColumn.ExtendedProperties[extendedProperty2.Key] = extendedProperty2.Value;
            }
        }
        return true;
    }
}
