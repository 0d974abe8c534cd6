// Stand-in for the map library (not served by any registry): written from this repository's calls.
// Map tiles cannot be fetched here, so the control draws a plain background (a fill in EmptyTileColor
// and a latitude/longitude grid) with the overlays' markers and tooltips over it.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
	/// <summary>
	/// A map view in Web Mercator: at zoom z the world is 256·2^z pixels wide, and Position is the
	/// point at the centre of the control. Left-drag pans, Alt+left-drag selects an area, the wheel
	/// zooms about the mouse position.
	/// </summary>
	public class GMapControl : Control
	{
		const double MaxLat = 85.05112878;

		double zoom;
		PointLatLng position;
		Point dragStart;
		PointF dragCentre;
		PointLatLng selectionStart;
		bool mouseDown, dragged, selecting;

		public GMapControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			Overlays = new LayerCollection<GMapOverlay>(o => o.Control = this, () => this);
		}

		public event MarkerEnter OnMarkerEnter;

		public event MarkerLeave OnMarkerLeave;

		public event SelectionChange OnSelectionChange;

		public LayerCollection<GMapOverlay> Overlays { get; }

		public GMapProvider MapProvider { get; set; }

		public float Bearing { get; set; }

		public bool CanDragMap { get; set; } = true;

		public Color EmptyTileColor { get; set; } = Color.Navy;

		public bool GrayScaleMode { get; set; }

		public bool NegativeMode { get; set; }

		public HelperLineOptions HelperLineOption { get; set; }

		public int LevelsKeepInMemmory { get; set; }

		public int RetryLoadTile { get; set; }

		public bool ShowTileGridLines { get; set; }

		public bool MarkersEnabled { get; set; } = true;

		public bool PolygonsEnabled { get; set; } = true;

		public bool RoutesEnabled { get; set; } = true;

		public int MinZoom { get; set; }

		public int MaxZoom { get; set; } = 17;

		public bool MouseWheelZoomEnabled { get; set; } = true;

		public MouseWheelZoomType MouseWheelZoomType { get; set; }

		public ScaleModes ScaleMode { get; set; }

		public Color SelectedAreaFillColor { get; set; } = Color.FromArgb(33, 65, 105, 225);

		/// <summary>The area the user dragged out with Alt held; empty after a plain left click.</summary>
		public RectLatLng SelectedArea { get; private set; }

		/// <summary>The zoom level, kept within MinZoom..MaxZoom.</summary>
		public double Zoom
		{
			get => zoom;
			set
			{
				zoom = Math.Max(MinZoom, Math.Min(MaxZoom, value));
				Invalidate();
			}
		}

		/// <summary>The point at the centre of the control.</summary>
		public PointLatLng Position
		{
			get => position;
			set
			{
				position = value;
				Invalidate();
			}
		}

		/// <summary>The latitude/longitude rectangle the control shows.</summary>
		RectLatLng ViewArea => RectLatLng.FromCorners(FromLocalToLatLng(0, 0), FromLocalToLatLng(Width, Height));

		double WorldSize => 256 * Math.Pow(2, zoom);

		PointF ToWorld(PointLatLng p)
		{
			double sin = Math.Sin(Math.Max(-MaxLat, Math.Min(MaxLat, p.Lat)) * Math.PI / 180);
			double x = (p.Lng + 180) / 360;
			double y = 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
			return new PointF((float)(x * WorldSize), (float)(y * WorldSize));
		}

		PointLatLng FromWorld(double x, double y)
		{
			double n = Math.PI - 2 * Math.PI * y / WorldSize;
			return new PointLatLng(Math.Atan(Math.Sinh(n)) * 180 / Math.PI, x / WorldSize * 360 - 180);
		}

		GPoint FromLatLngToLocal(PointLatLng point)
		{
			PointF p = ToWorld(point), c = ToWorld(position);
			return new GPoint((long)Math.Round(p.X - c.X + Width / 2.0), (long)Math.Round(p.Y - c.Y + Height / 2.0));
		}

		public PointLatLng FromLocalToLatLng(int x, int y)
		{
			PointF c = ToWorld(position);
			return FromWorld(c.X + x - Width / 2.0, c.Y + y - Height / 2.0);
		}

		/// <summary>
		/// Centres the rectangle and takes the highest zoom within MinZoom..MaxZoom at which it fits
		/// the control (MinZoom when none does).
		/// </summary>
		bool SetZoomToFitRect(RectLatLng rect)
		{
			position = new PointLatLng(rect.Lat - rect.HeightLat / 2, rect.Lng + rect.WidthLng / 2);
			int best = MinZoom;
			for (int z = MaxZoom; z >= MinZoom; z--)
			{
				zoom = z;
				PointF a = ToWorld(new PointLatLng(rect.Lat, rect.Lng)), b = ToWorld(new PointLatLng(rect.Lat - rect.HeightLat, rect.Lng + rect.WidthLng));
				if (b.X - a.X <= Width && b.Y - a.Y <= Height)
				{
					best = z;
					break;
				}
			}
			Zoom = best;
			return true;
		}

		/// <summary>Fits every marker of the overlay with that id (of all overlays for null) into view.</summary>
		public bool ZoomAndCenterMarkers(string overlayId)
		{
			var points = Overlays.Where(o => overlayId == null || o.Id == overlayId).SelectMany(o => o.Markers).Select(m => m.Position).ToList();
			if (points.Count == 0)
				return false;
			return SetZoomToFitRect(RectLatLng.FromCorners(new PointLatLng(points.Max(p => p.Lat), points.Min(p => p.Lng)), new PointLatLng(points.Min(p => p.Lat), points.Max(p => p.Lng))));
		}

		/// <summary>The current view as a bitmap, or null when the control has no size.</summary>
		public Image ToImage()
		{
			if (Width <= 0 || Height <= 0)
				return null;
			var bitmap = new Bitmap(Width, Height);
			using (var g = Graphics.FromImage(bitmap))
				Render(g);
			return bitmap;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Render(e.Graphics);
			base.OnPaint(e);
		}

		void Render(Graphics g)
		{
			g.Clear(EmptyTileColor);
			DrawGrid(g);
			if (!SelectedArea.IsEmpty)
			{
				GPoint a = FromLatLngToLocal(new PointLatLng(SelectedArea.Lat, SelectedArea.Lng));
				GPoint b = FromLatLngToLocal(new PointLatLng(SelectedArea.Lat - SelectedArea.HeightLat, SelectedArea.Lng + SelectedArea.WidthLng));
				var rect = new Rectangle((int)a.X, (int)a.Y, (int)(b.X - a.X), (int)(b.Y - a.Y));
				using (var fill = new SolidBrush(SelectedAreaFillColor))
					g.FillRectangle(fill, rect);
				g.DrawRectangle(Pens.RoyalBlue, rect);
			}
			if (!MarkersEnabled)
				return;
			var markers = Overlays.SelectMany(o => o.Markers).ToList();
			foreach (var marker in markers)
			{
				PlaceMarker(marker);
				marker.OnRender(g);
			}
			foreach (var marker in markers)
			{
				if (marker.ToolTip != null && !string.IsNullOrEmpty(marker.ToolTipText) && (marker.ToolTipMode == MarkerTooltipMode.Always || marker.IsMouseOver))
					marker.ToolTip.OnRender(g);
			}
		}

		void PlaceMarker(GMapMarker marker)
		{
			GPoint p = FromLatLngToLocal(marker.Position);
			marker.LocalPosition = new Point((int)p.X + marker.Offset.X, (int)p.Y + marker.Offset.Y);
		}

		/// <summary>Grid lines at the first step of degrees that keeps them at least 64 pixels apart.</summary>
		void DrawGrid(Graphics g)
		{
			double step = new[] { 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 15, 30, 45 }.FirstOrDefault(s => s / 360 * WorldSize >= 64);
			if (step == 0)
				step = 45;
			RectLatLng view = ViewArea;
			using (var pen = new Pen(Color.FromArgb(90, Color.White)))
			{
				for (double lng = Math.Ceiling(view.Lng / step) * step; lng <= view.Lng + view.WidthLng; lng += step)
				{
					float x = FromLatLngToLocal(new PointLatLng(0, lng)).X;
					g.DrawLine(pen, x, 0, x, Height);
					g.DrawString(lng.ToString("0.##"), Font, Brushes.White, x + 2, 2);
				}
				for (double lat = Math.Ceiling((view.Lat - view.HeightLat) / step) * step; lat <= view.Lat; lat += step)
				{
					float y = FromLatLngToLocal(new PointLatLng(lat, 0)).Y;
					g.DrawLine(pen, 0, y, Width, y);
					g.DrawString(lat.ToString("0.##"), Font, Brushes.White, 2, y + 2);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
				return;
			mouseDown = true;
			dragged = false;
			selecting = (ModifierKeys & Keys.Alt) == Keys.Alt;
			dragStart = e.Location;
			dragCentre = ToWorld(position);
			selectionStart = FromLocalToLatLng(e.X, e.Y);
			if (!selecting && !SelectedArea.IsEmpty)
			{
				SelectedArea = RectLatLng.Empty;
				Invalidate();
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (mouseDown && (dragged || Math.Abs(e.X - dragStart.X) + Math.Abs(e.Y - dragStart.Y) > 3))
			{
				dragged = true;
				if (selecting)
				{
					SelectedArea = RectLatLng.FromCorners(selectionStart, FromLocalToLatLng(e.X, e.Y));
					Invalidate();
				}
				else if (CanDragMap)
				{
					Position = FromWorld(dragCentre.X - (e.X - dragStart.X), dragCentre.Y - (e.Y - dragStart.Y));
				}
				return;
			}
			if (!MarkersEnabled)
				return;
			foreach (var marker in Overlays.SelectMany(o => o.Markers).ToList())
			{
				PlaceMarker(marker);
				bool over = marker.LocalArea.Contains(e.Location);
				if (over == marker.IsMouseOver)
					continue;
				marker.IsMouseOver = over;
				if (over)
					OnMarkerEnter?.Invoke(marker);
				else
					OnMarkerLeave?.Invoke(marker);
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || !mouseDown)
				return;
			mouseDown = false;
			if (selecting && dragged && !SelectedArea.IsEmpty)
				OnSelectionChange?.Invoke(SelectedArea, false);
		}

		/// <summary>A press that dragged the map or an area is not a click.</summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && dragged)
				return;
			base.OnMouseClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!MouseWheelZoomEnabled || e.Delta == 0)
				return;
			position = FromLocalToLatLng(e.X, e.Y);
			Zoom = zoom + Math.Sign(e.Delta);
		}
	}
}
