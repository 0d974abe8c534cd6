/*
 * Extension methods that fill a Telerik drop-down list with one of two label sets or a caller's
 * list, then apply one shared setup: pick-only list style, no opening animation, left-aligned text
 * and 24 visible rows. Every public method goes through one private configurator, which then
 * removes the first item or sets whether it can be chosen.
 */
using System.Collections.Generic;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class DropDownExtensions
{
    public static void ApplyFirstItemSet(this RadDropDownList dropDown, bool removeFirstItem, bool firstItemEnabled)
    {
        ConfigureDropDown(dropDown, LookupTables.PrimaryLabels, removeFirstItem, firstItemEnabled);
    }

    public static void ApplySecondItemSet(this RadDropDownList dropDown, bool removeFirstItem, bool firstItemEnabled)
    {
        ConfigureDropDown(dropDown, CodeFormatter.SecondaryLabels, removeFirstItem, firstItemEnabled);
    }

    public static void ApplyItems(this RadDropDownList dropDown, IEnumerable<string> items)
    {
        // The plain item list keeps its first item and leaves it selectable.
        ConfigureDropDown(dropDown, items, false, true);
    }

    private static void ConfigureDropDown(RadDropDownList dropDown, IEnumerable<string> items, bool removeFirstItem, bool firstItemEnabled)
    {
        dropDown.DropDownStyle = RadDropDownStyle.DropDownList;
        dropDown.DropDownAnimationEnabled = false;
        ((LightVisualElement)dropDown.DropDownListElement.EditableElement).TextAlignment = ContentAlignment.MiddleLeft;
        // Items are appended, so index 0 below is the list's first item, which may predate this
        // call.
        dropDown.Items.AddRange(items);
        dropDown.DefaultItemsCountInDropDown = 24;
        if (removeFirstItem)
        {
            dropDown.Items.RemoveAt(0);
            return;
        }
        dropDown.Items[0].Enabled = firstItemEnabled;
    }
}
