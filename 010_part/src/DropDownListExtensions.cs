using Telerik.WinControls.UI;
using System.Collections.Generic;

#nullable disable
internal static class DropDownListExtensions
{
  public static void ApplyPrimaryOptions(this RadDropDownList list, bool removeFirst, bool enableFirst)
  {
    DropDownListExtensions.ApplyOptions(list, PrimaryNames.Names, removeFirst, enableFirst);
  }

  public static void ApplySecondaryOptions(this RadDropDownList list, bool removeFirst, bool enableFirst)
  {
    DropDownListExtensions.ApplyOptions(list, SecondaryNames.Names, removeFirst, enableFirst);
  }

  public static void ApplyItems(this RadDropDownList list, IEnumerable<string> types)
  {
    DropDownListExtensions.ApplyOptions(list, types, false, true);
  }

  private static void ApplyOptions(
    RadDropDownList comboBox,
    IEnumerable<string> types,
    bool removeFirst,
    bool enableFirst)
  {
    comboBox.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
    comboBox.DropDownAnimationEnabled = false;
    comboBox.DropDownListElement.EditableElement.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
    comboBox.Items.AddRange(types);
    comboBox.DefaultItemsCountInDropDown = 24;
    if (removeFirst)
    {
      comboBox.Items.RemoveAt(0);
    }
    else
    {
      comboBox.Items[0].Enabled = enableFirst;
    }
  }
}
