// Stand-in for the map library (not served by any registry): written from this repository's calls.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GMap.NET.WindowsForms.Markers
{
	public enum GMarkerGoogleType
	{
		arrow,
		green,
	}

	/// <summary>A pin whose tip sits on the position, or the given icon with its bottom centre there.</summary>
	public class GMarkerGoogle : GMapMarker
	{
		readonly Bitmap icon;
		readonly Color color;

		public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
			: base(p)
		{
			color = type == GMarkerGoogleType.green ? Color.LimeGreen : Color.Red;
			Size = new Size(20, 32);
			Offset = new Point(-10, -32);
		}

		public GMarkerGoogle(PointLatLng p, Bitmap bitmap)
			: base(p)
		{
			icon = bitmap;
			Size = bitmap.Size;
			Offset = new Point(-bitmap.Width / 2, -bitmap.Height);
		}

		public override void OnRender(Graphics g)
		{
			if (icon != null)
			{
				g.DrawImage(icon, LocalArea);
				return;
			}

			var box = LocalArea;
			using (var brush = new SolidBrush(color))
			{
				g.FillPolygon(brush, new[] { new Point(box.Left + 2, box.Top + 12), new Point(box.Right - 2, box.Top + 12), new Point(box.Left + box.Width / 2, box.Bottom) });
				g.FillEllipse(brush, box.Left, box.Top, box.Width, box.Width);
			}
			g.DrawEllipse(Pens.Black, box.Left, box.Top, box.Width - 1, box.Width - 1);
			g.FillEllipse(Brushes.White, box.Left + box.Width / 2 - 3, box.Top + box.Width / 2 - 3, 6, 6);
		}
	}
}

namespace GMap.NET.WindowsForms.ToolTips
{
	/// <summary>A rounded box with a tail pointing down to the marker.</summary>
	public class GMapBaloonToolTip : GMapToolTip
	{
		public GMapBaloonToolTip(GMapMarker marker)
			: base(marker)
		{
		}

		public override void OnRender(Graphics g)
		{
			var rect = TextBox(g);
			using (var path = new GraphicsPath())
			{
				const int r = 8;
				path.AddArc(rect.Left, rect.Top, r, r, 180, 90);
				path.AddArc(rect.Right - r, rect.Top, r, r, 270, 90);
				path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
				path.AddLine(rect.Left + 16, rect.Bottom, Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y);
				path.AddLine(Marker.ToolTipPosition.X, Marker.ToolTipPosition.Y, rect.Left + 6, rect.Bottom);
				path.AddArc(rect.Left, rect.Bottom - r, r, r, 90, 90);
				path.CloseFigure();
				g.FillPath(Fill, path);
				g.DrawPath(Stroke, path);
			}
			g.DrawString(Marker.ToolTipText, Font, Foreground, rect, Format);
		}
	}
}
