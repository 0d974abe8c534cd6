/*
 * Applies the shared culture and layout to a time picker, leaves it empty, and subscribes an
 * optional change handler.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class TimePickerExtensions
{
    public static void ConfigureTimePicker(this RadTimePicker value, EventHandler handler)
    {
        value.Culture = ApplicationUi.Culture;
        value.TimePickerElement.MaskedEditBox.TextAlign = HorizontalAlignment.Center;
        value.ClockPosition = ClockPosition.ClockAfterTables;
        value.RowHeight = 18;
        value.Value = DateTime.MinValue;
        value.Value = null;
        // The handler is attached after the value assignments, so setup does not invoke it.
        if (handler != null)
        {
            value.ValueChanged += handler;
        }
        value.TimePickerElement.PopupClosed += (sender, args) =>
        {
            var element = (RadTimePickerElement)sender;
            var eValue = element.Value;
            if (eValue is DateTime dateTime)
            {
                // A pick dated today is replaced by the result of DateTimeExtensions.ToTimeOfDay;
                // a pick on any other date stays as chosen.
                if (dateTime.Date == DateTime.Now.Date)
                {
                    element.Value = DateTimeExtensions.ToTimeOfDay(dateTime);
                }
            }
        };
    }
}
