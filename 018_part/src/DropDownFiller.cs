using System.Collections.Generic;
using Telerik.WinControls.UI;

/// <summary>
/// Fills the dialog's drop-down lists.
/// </summary>
internal static class DropDownFiller
{
    /// <summary>
    /// Appends the items; the first item is kept and left enabled.
    /// </summary>
    public static void FillItems(RadDropDownList list, string[] items)
    {
        Fill(list, items, false, true);
    }

    /// <summary>
    /// The prefix list: "none", then the operator table's codes.
    /// </summary>
    public static void FillPrefixes(RadDropDownList list, bool removeFirstItem, bool enableFirstItem)
    {
        Fill(list, OperatorTable.PrefixItems, removeFirstItem, enableFirstItem);
    }

    /// <summary>
    /// The column-name list.
    /// </summary>
    public static void FillColumnNames(RadDropDownList list, bool removeFirstItem, bool enableFirstItem)
    {
        Fill(list, OperatorTable.ColumnNames, removeFirstItem, enableFirstItem);
    }

    /// <summary>
    /// items must hold at least one entry, because index 0 is removed or toggled.
    /// </summary>
    private static void Fill(RadDropDownList list, IEnumerable<string> items, bool removeFirstItem, bool enableFirstItem)
    {
        list.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        list.DropDownAnimationEnabled = false;
        list.Items.AddRange(items);
        if (removeFirstItem)
            list.Items.RemoveAt(0);
        else
            list.Items[0].Enabled = enableFirstItem;
    }
}
