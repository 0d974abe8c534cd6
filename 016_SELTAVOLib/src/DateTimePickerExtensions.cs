/*
 * Extension helpers that format a Telerik date picker's text and bound its selectable dates.
 */
using System.Windows.Forms;
using Telerik.WinControls.UI;

static class DateTimePickerExtensions
{
    public static void ConfigureDateDisplay(this RadDateTimePicker picker)
    {
        picker.DateTimePickerElement.TextBoxElement.TextAlign = HorizontalAlignment.Center;
        // CustomFormat only takes effect once Format is set to Custom on the next line.
        picker.CustomFormat = StringDecryptor.cky(-291175388);
        picker.Format = DateTimePickerFormat.Custom;
    }

    public static void SetDateRange(this RadDateTimePicker picker, System.DateTime minDate, System.DateTime maxDate)
    {
        // MaxDate is first widened to the largest allowed value, so setting MinDate cannot be
        // rejected when the new minimum lies above the old maximum.
        picker.MaxDate = RadDateTimePickerElement.MaximumDateTime;

        picker.MinDate = minDate;
        picker.MaxDate = maxDate;

        ((RadDateTimePickerCalendar)picker.DateTimePickerElement.GetCurrentBehavior()).Calendar.FocusedDate = maxDate;
    }
}
