using Telerik.WinControls.UI;

#nullable disable
internal static class TimeSpanPickerExtensions
{
  public static void CenterText(this RadTimeSpanPicker timeSpan)
  {
    timeSpan.TimeSpanPickerElement.MaskedEditBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
  }
}
