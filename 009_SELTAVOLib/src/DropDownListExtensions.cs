/*
 * Fills Telerik drop-down lists with string items as fixed, non-editable lists; the yes/no and
 * choice helpers pass preset item sets, and SetItems passes any sequence.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class DropDownListExtensions
{
    public static void ApplyYesNoItems(this RadDropDownList rddl, bool hasSelect, bool disableSelect)
    {
        ApplyItems(rddl, BooleanChoices.Items, hasSelect, disableSelect);
    }

    public static void ApplyChoiceItems(this RadDropDownList rddl, bool hasSelect, bool disableSelect)
    {
        ApplyItems(rddl, FilterChoices.Items, hasSelect, disableSelect);
    }

    public static void SetItems(this RadDropDownList rddl, IEnumerable<string> items)
    {
        ApplyItems(rddl, items, false, disableSelect: true);
    }

    /// <summary>
    /// Items are appended, so Items[0] is the list's first item, which may predate rg, and the list
    /// must hold at least one item after AddRange. With hasSelect that item is removed; otherwise
    /// it is enabled only when disableSelect is true, which SetItems always passes.
    /// </summary>
    private static void ApplyItems(RadDropDownList rddl, IEnumerable<string> rg, bool hasSelect, bool disableSelect)
    {
        rddl.DropDownStyle = RadDropDownStyle.DropDownList;
        rddl.DropDownAnimationEnabled = false;
        rddl.DropDownListElement.EditableElement.TextAlignment = ContentAlignment.MiddleLeft;
        rddl.Items.AddRange(rg);
        rddl.DefaultItemsCountInDropDown = 24;
        if (hasSelect)
        {
            rddl.Items.RemoveAt(0);
        }
        else
        {
            rddl.Items[0].Enabled = disableSelect;
        }
    }
}
