/*
 * Adds an extension that centers the text in a time-span picker's edit box.
 */
using Telerik.WinControls.UI;

internal static class TimeSpanPickerExtensions
{
   public static void CenterTimeSpanText(this RadTimeSpanPicker picker)
   {
      picker.TimeSpanPickerElement.MaskedEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
   }
}
