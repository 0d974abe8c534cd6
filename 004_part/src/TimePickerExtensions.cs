using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

static class TimePickerExtensions
{
    public static void ConfigureTimePicker(this RadTimePicker uTimePicker, EventHandler ValueChanged)
    {
        uTimePicker.Culture = AppUi.Culture;
        uTimePicker.TimePickerElement.MaskedEditBox.TextAlign = HorizontalAlignment.Center;
        uTimePicker.ClockPosition = ClockPosition.ClockAboveTables;
        uTimePicker.RowHeight = 18;
        uTimePicker.Value = DateTime.MinValue;
        // The picker ends with no value, so it starts out blank.
        uTimePicker.Value = null;
        if (ValueChanged != null)
        {
            uTimePicker.ValueChanged += ValueChanged;
        }
        uTimePicker.TimePickerElement.PopupClosed += ReformatTime;
    }

    private static void ReformatTime(object sender, RadPopupClosedEventArgs e)
    {
        var element = (RadTimePickerElement)sender;
        var value = element.Value;
        if (value is DateTime d
            && d.Date == DateTime.Now.Date)
        {
            // If the picked value carries today's date, only the time of day is kept on day one,
            // e.g. today 14:30 becomes 0001-01-01 14:30. Values on other dates are left as picked.
            element.Value = new DateTime(d.Ticks % TimeSpan.TicksPerDay);
        }
    }
}
