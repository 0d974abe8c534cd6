using System.Drawing;
using GMap.NET.WindowsForms;

// The number label of a plotted marker (the class of 016_SELTAVOLib/src/UIHelper.cs); Caption and Text
// name its two strings for the export.
internal sealed class MarkerToolTip : GMapToolTip
{
   public readonly string PrimaryText;
   public readonly string SecondaryText;

   public MarkerToolTip(GMapMarker marker, string phone, string date)
      : base(marker) {
      PrimaryText = phone;
      SecondaryText = date;
   }

   public string Caption => PrimaryText;

   public string Text => SecondaryText;

   /// <summary>
   /// The box grows upward from the tooltip position by the measured text height, then moves by
   /// Offset.
   /// </summary>
   public override void OnRender(Graphics g) {
      SizeF sizeF = g.MeasureString(Marker.ToolTipText, Font);
      Size size = sizeF.ToSize();
      Rectangle rect = new(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y - size.Height, size.Width + TextPadding.Width, size.Height + TextPadding.Height);
      rect.Offset(Offset.X, Offset.Y);
      g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
   }
}
