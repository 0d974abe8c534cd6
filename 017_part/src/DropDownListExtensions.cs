using System.Collections.Generic;

using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class DropDownListExtensions
{
    public static void SetFixedOptions(this RadDropDownList list, bool removeFirstItem, bool enableFirstItem)
    {
        FillOutputFormatDestDevelopment(list, FixedOptionList.Items, removeFirstItem, enableFirstItem);
    }

    public static void SetAltOptions(this RadDropDownList list, bool removeFirstItem, bool enableFirstItem)
    {
        FillOutputFormatDestDevelopment(list, AltOptionList.Items, removeFirstItem, enableFirstItem);
    }

    /// <summary>
    /// Fills the drop down list with the items from the given collection and sets the list's properties.
    /// </summary>
    /// <param name="list">The drop down list.</param>
    /// <param name="items">The collection that contains the items.</param>
    public static void SetItems(this RadDropDownList list, IEnumerable<string> items)
    {
        // The first item is kept and left enabled.
        FillOutputFormatDestDevelopment(list, items, false, true);
    }

    /// <summary>
    /// items must hold at least one entry, because index 0 is always removed or toggled. AddRange
    /// appends, so a second call on the same list keeps the earlier items.
    /// </summary>
    private static void FillOutputFormatDestDevelopment(RadDropDownList list, IEnumerable<string> items, bool removeFirstItem, bool enableFirstItem)
    {
        list.DropDownStyle = RadDropDownStyle.DropDownList;
        list.DropDownAnimationEnabled = false;

        // have the text in the selection box always to be middle left
        list.DropDownListElement.EditableElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;

        // add the items
        list.Items.AddRange(items);

        // show more rows
        list.DefaultItemsCountInDropDown = 24;

        // When removeFirstItem is true, enableFirstItem is ignored.
        if (removeFirstItem)
        {
            list.Items.RemoveAt(0);
        }
        else
        {
            list.Items[0].Enabled = enableFirstItem;
        }
    }
}
