/*
 * Extension helpers that center a RadDateTimePicker's text, apply a custom display format, and
 * bound its selectable date range.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal static class DateTimePickerExtensions
{
	public static void ApplyCustomFormat(this RadDateTimePicker picker)
	{
		picker.DateTimePickerElement.TextBoxElement.TextAlign = HorizontalAlignment.Center;
		picker.CustomFormat = ResourceStrings.cdk(-408672540);
		picker.Format = DateTimePickerFormat.Custom;
	}
	public static void SetDateRange(this RadDateTimePicker picker, DateTime minDate, DateTime maxDate)
	{
		// MaxDate is widened first, so the new MinDate is never set against an old, lower MaxDate.
		picker.MaxDate = Telerik.WinControls.UI.RadDateTimePickerElement.MaximumDateTime;
		picker.MinDate = minDate;
		picker.MaxDate = maxDate;
		((RadDateTimePickerCalendar)picker.DateTimePickerElement.GetCurrentBehavior()).Calendar.FocusedDate = maxDate;
	}
}
