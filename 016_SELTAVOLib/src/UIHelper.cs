/*
 * Telerik and GMap UI helpers. There is a message-box provider that swaps in custom OK and Cancel
 * captions for one call, drop-down setup extensions, and a map tooltip that draws only its text.
 */
#nullable disable warnings
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.WindowsForms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;
using Telerik.WinControls.UI;

internal sealed class MessageLocalizationProvider : RadMessageLocalizationProvider
{
   /// <summary>
   /// These static fields are shared by all message boxes. The custom captions apply only while
   /// showClientTooltip is true.
   /// </summary>
   static bool showClientTooltip;
   static string localizedOk, localizedCancel;

   /// <summary>
   /// The static constructor runs before the class is first used and registers an instance as
   /// Telerik's current message provider.
   /// </summary>
   static MessageLocalizationProvider() {
      LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MessageLocalizationProvider();
   }

   public override string GetLocalizedString(string id) {
      // While active, OK and Cancel use the supplied texts and Abort uses its own id string. Every
      // other id, and every id when inactive, falls through to the base provider.
      return showClientTooltip ? id switch {
         RadMessageStringID.OKButton => localizedOk,
         RadMessageStringID.CancelButton => localizedCancel,
         RadMessageStringID.AbortButton => RadMessageStringID.AbortButton,
         _ => base.GetLocalizedString(id),
      } : base.GetLocalizedString(id);
   }

   /// <summary>
   /// The captions are set before Show so that RadMessageBox reads them while building its buttons.
   /// The flag is cleared afterwards so later boxes get the default captions.
   /// </summary>
   public static DialogResult ShowLocalizedMessage(string text, string localizedOk, string localizedCancel, MessageBoxButtons buttons) {
      MessageLocalizationProvider.localizedOk = localizedOk;
      MessageLocalizationProvider.localizedCancel = localizedCancel;
      showClientTooltip = true;

      // Uses the application name as the title, a question icon and the first button as default.
      DialogResult result = RadMessageBox.Show(text, Logger.GetApplicationName(), buttons, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);

      showClientTooltip = false;

      return result;
   }
}

internal static class DropDownListExtensions
{
   public static void ApplyStandardStyle(this RadDropDownList caseListControl, bool addCreateNew, bool requiredFirstValue) {
      LoadAndSelectFirstEx(caseListControl, LocalizedLabels.PrimaryLabels, addCreateNew, requiredFirstValue);
   }

   public static void ApplyAlternateStyle(this RadDropDownList reportFormatControl, bool requiredFirstValue, bool createRaw) {
      LoadAndSelectFirstEx(reportFormatControl, ListItemSetsAlt.ReportFormatListItems, requiredFirstValue, createRaw);
   }

   public static void ApplyItemsStyle(this RadDropDownList geoTypeListControl, IEnumerable<string> items) {
      LoadAndSelectFirstEx(geoTypeListControl, items, false, true);
   }

   /// <summary>
   /// Puts the control in list-only mode without animation, left-aligns the shown text, appends the
   /// items and shows up to 24 rows.
   /// </summary>
   static void LoadAndSelectFirstEx(RadDropDownList comboBox, IEnumerable<string> items, bool addCreateNew, bool requiredFirstValue) {
      comboBox.DropDownStyle = RadDropDownStyle.DropDownList;
      comboBox.DropDownAnimationEnabled = false;
      ((LightVisualElement)comboBox.DropDownListElement.EditableElement).TextAlignment = ContentAlignment.MiddleLeft;

      // Items are appended, so index 0 is the first of these items only if the control was empty.
      // An empty list makes the index-0 access below throw.
      comboBox.Items.AddRange(items);
      comboBox.DefaultItemsCountInDropDown = 24;

      if (addCreateNew) {
         // For example, items A, B, C give a list of B and C.
         comboBox.Items.RemoveAt(0);
      }
      else {
         // When false, the first item stays visible but cannot be chosen.
         comboBox.Items[0].Enabled = requiredFirstValue;
      }
   }
}

// marker for map tmarker tooltip
internal sealed class MarkerToolTip : GMapToolTip
{
   public readonly string PrimaryText;
   public readonly string SecondaryText;

   /// <summary>
   /// The phone and date are only stored here; rendering uses the marker's ToolTipText.
   /// </summary>
   public MarkerToolTip(GMapMarker marker, string phone, string date)
      : base(marker) {
      PrimaryText = phone;
      SecondaryText = date;
   }

   public override void OnRender(Graphics g) {
      SizeF sizeF = g.MeasureString(Marker.ToolTipText, Font);
      Size size = sizeF.ToSize();
      // The box's bottom edge sits at the tooltip position and the box is widened by TextPadding.
      // For example, position (100,50), a 40x12 text and padding (10,4) give x=100, y=38, w=50,
      // h=16 before Offset.
      Rectangle rect = new(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y - size.Height, size.Width + TextPadding.Width, size.Height + TextPadding.Height);
      rect.Offset(Offset.X, Offset.Y);
      g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
   }
}
