/*
 * Configures a Telerik time picker in one call: culture, centered text, hidden clock, row height,
 * an empty value, the caller's change handler, and a popup-closed handler that passes a value
 * dated today through TimeValueFormatter.GetSpecialDateTime.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class RadTimePickerExtensions
{
    // Set property values, add "handler" to "ValueChanged" and a popup handler.
    public static void ConfigureTimePicker(this RadTimePicker @this, EventHandler handler)
    {
        @this.Culture = Logger.MyCulture;
        @this.TimePickerElement.MaskedEditBox.TextAlign = HorizontalAlignment.Center;
        @this.ClockPosition = ClockPosition.HideClock;
        @this.RowHeight = 18;

        // The value is cleared before the caller's handler is attached, so neither assignment
        // reaches that handler.
        @this.Value = DateTime.MinValue;
        @this.Value = null; // Clear.

        if (handler != null)
        {
            @this.ValueChanged += handler;
        }

        @this.TimePickerElement.PopupClosed += Picker_RawDateTimeValue;
    }

    // Replace a value picked for today with its special time value.
    private static void Picker_RawDateTimeValue(object sender,
        RadPopupClosedEventArgs e)
    {
        RadTimePickerElement picker = (RadTimePickerElement)sender;

        object value = picker.Value;
        if (value is DateTime)
        {
            DateTime dateTime = (DateTime)value;

            // Only values dated on the current local day are replaced.
            if (dateTime.Date == DateTime.Now.Date)
            {
                picker.Value = TimeValueFormatter.GetSpecialDateTime(dateTime);
            }
        }
    }
}
