/*
 * These extensions set up a Telerik drop-down to act like a plain list box: it is not editable,
 * has no animation, aligns text left, shows up to 24 rows and is filled from the given items. The
 * two named lists pass addSendAction as removeFirst and defaultToSend as enableFirstItem.
 * ApplyItems keeps the first item and leaves it enabled.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal static class DropDownExtensions
{
    public static void ApplyDefaultList(this RadDropDownList source, bool addSendAction, bool defaultToSend)
    {
        source.ConfigureLikeListbox(PhoneTextTables.Names, addSendAction, defaultToSend);
    }

    public static void ApplyDelList(this RadDropDownList source, bool addSendAction, bool defaultToSend)
    {
        source.ConfigureLikeListbox(LabelTable.Operators, addSendAction, defaultToSend);
    }

    public static void ApplyItems(this RadDropDownList source, System.Collections.Generic.IEnumerable<string> items)
    {
        source.ConfigureLikeListbox(items, false, true);
    }

    private static void ConfigureLikeListbox(this RadDropDownList source, System.Collections.Generic.IEnumerable<string> items,
        bool removeFirst, bool enableFirstItem)
    {
        source.DropDownStyle = RadDropDownStyle.DropDownList;
        source.DropDownAnimationEnabled = false;
        source.DropDownListElement.EditableElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        source.Items.AddRange(items);
        source.DefaultItemsCountInDropDown = 24;
        // At least one item is needed, because both branches touch item 0.
        if (removeFirst)
        {
            source.Items.RemoveAt(0);
        }
        else
        {
            source.Items[0].Enabled = enableFirstItem;
        }
    }
}
