// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
// The map is a plain renderer: it keeps the layers, pins, shapes and callouts the code hands it, places
// them with Web-Mercator pixel math at the view's zoom and offset, and draws them over a blank
// background. There are no tiles and no network; the Bing provider only keeps its settings.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI.Map;

namespace Telerik.WinControls.UI.Map
{
	public enum ViewportChangeAction { All }

	/// <summary>A geographic point in degrees.</summary>
	public struct PointG : IEquatable<PointG>
	{
		public static readonly PointG Empty = new PointG();

		public PointG(double latitude, double longitude) {
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }

		public bool Equals(PointG other) {
			return Latitude == other.Latitude && Longitude == other.Longitude;
		}

		public override bool Equals(object obj) {
			return obj is PointG p && Equals(p);
		}

		public override int GetHashCode() {
			return Latitude.GetHashCode() * 397 ^ Longitude.GetHashCode();
		}

		public static bool operator ==(PointG a, PointG b) {
			return a.Equals(b);
		}

		public static bool operator !=(PointG a, PointG b) {
			return !a.Equals(b);
		}

		public override string ToString() {
			return Latitude + ", " + Longitude;
		}
	}

	/// <summary>A geographic rectangle given by its edges in degrees.</summary>
	public struct RectangleG
	{
		public RectangleG(double north, double west, double south, double east) {
			North = north;
			West = west;
			South = south;
			East = east;
		}

		public double North { get; set; }
		public double West { get; set; }
		public double South { get; set; }
		public double East { get; set; }
	}

	/// <summary>A size or offset in map pixels.</summary>
	public struct SizeL
	{
		public SizeL(long width, long height) {
			Width = width;
			Height = height;
		}

		public long Width { get; set; }
		public long Height { get; set; }
	}

	/// <summary>Web-Mercator pixel math: 256 pixels square at zoom 0, doubling with each level.</summary>
	internal static class MapMath
	{
		const double MaxLatitude = 85.05112878;

		public static double MapSize(int zoom) {
			return 256.0 * Math.Pow(2, zoom);
		}

		public static double X(double longitude, int zoom) {
			return (longitude + 180) / 360 * MapSize(zoom);
		}

		public static double Y(double latitude, int zoom) {
			double sin = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, latitude)) * Math.PI / 180);
			return (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * MapSize(zoom);
		}

		public static PointG ToPoint(double x, double y, int zoom) {
			double size = MapSize(zoom);
			double longitude = x / size * 360 - 180;
			double latitude = 90 - 360 * Math.Atan(Math.Exp((y / size - 0.5) * 2 * Math.PI)) / Math.PI;
			return new PointG(latitude, longitude);
		}
	}
}

namespace Telerik.WinControls.UI.Map.Bing
{
	public enum ImagerySet { Road }

	/// <summary>Keeps its settings and reports itself initialised when added to a map; it calls no server.</summary>
	public class BingRestMapProvider : IMapProvider
	{
		public event EventHandler InitializationComplete;

		public string BingKey { get; set; }
		public IMapCacheProvider CacheProvider { get; set; }
		public ImagerySet ImagerySet { get; set; }
		public int MaxZoomLevel { get; set; } = 20;
		public bool UseSession { get; set; }

		public void Initialize() {
			InitializationComplete?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Telerik.WinControls.UI
{
	public interface IMapProvider
	{
		void Initialize();
	}

	public interface IMapCacheProvider
	{
	}

	/// <summary>Names the folder a tile cache would use; nothing is written to it.</summary>
	public class LocalFileCacheProvider : IMapCacheProvider
	{
		public LocalFileCacheProvider(string folder) {
			Folder = folder;
		}

		public string Folder { get; }
	}

	/// <summary>Providers of a map; each is initialised as it is added.</summary>
	public class MapProviderCollection : Collection<IMapProvider>
	{
		protected override void InsertItem(int index, IMapProvider item) {
			base.InsertItem(index, item);
			item.Initialize();
		}
	}

	/// <summary>Something placed on a map at a geographic location.</summary>
	public class MapVisualElement : VisualElement
	{
		public PointG Location { get; protected set; }

		public MapLayer Layer { get; internal set; }

		public virtual RectangleG GeographicBounds => new RectangleG(Location.Latitude, Location.Longitude, Location.Latitude, Location.Longitude);

		/// <summary>Screen rectangle at the map's current view, or empty when the element is on no map.</summary>
		internal virtual Rectangle ScreenBounds(RadMapElement map) {
			return Rectangle.Empty;
		}

		internal virtual void Paint(Graphics g, RadMapElement map) {
		}
	}

	/// <summary>A pin whose tip sits on its location; Size is its width and height in pixels.</summary>
	public class MapPin : MapVisualElement
	{
		public MapPin(PointG location) {
			Location = location;
			Size = new Size(12, 18);
		}

		public bool IsInViewport {
			get {
				RadMapElement map = Layer?.MapElement;
				return map != null && map.ViewRectangle.IntersectsWith(ScreenBounds(map));
			}
		}

		internal override Rectangle ScreenBounds(RadMapElement map) {
			Point tip = map.ToScreen(Location);
			return new Rectangle(tip.X - Size.Width / 2, tip.Y - Size.Height, Size.Width, Size.Height);
		}

		internal override void Paint(Graphics g, RadMapElement map) {
			Rectangle r = ScreenBounds(map);
			using (var brush = new SolidBrush(BackColor.IsEmpty ? Color.Red : BackColor)) {
				g.FillEllipse(brush, r.X, r.Y, r.Width, r.Width);
				g.FillPolygon(brush, new[] { new Point(r.X + 1, r.Y + r.Width * 2 / 3), new Point(r.Right - 1, r.Y + r.Width * 2 / 3), new Point(r.X + r.Width / 2, r.Bottom) });
			}
		}
	}

	/// <summary>A filled polygon through its points.</summary>
	public class MapPolygon : MapVisualElement
	{
		readonly List<PointG> points;

		public MapPolygon(IEnumerable<PointG> points) {
			this.points = points.ToList();
			Location = this.points.FirstOrDefault();
		}

		public override RectangleG GeographicBounds => new RectangleG(points.Max(p => p.Latitude), points.Min(p => p.Longitude), points.Min(p => p.Latitude), points.Max(p => p.Longitude));

		internal override void Paint(Graphics g, RadMapElement map) {
			if (points.Count < 3)
				return;
			using (var brush = new SolidBrush(BackColor.IsEmpty ? Color.Gray : BackColor))
				g.FillPolygon(brush, points.Select(map.ToScreen).ToArray());
		}
	}

	/// <summary>A text box shown above an element, at Distance pixels from its top.</summary>
	public class MapCallout : MapVisualElement
	{
		readonly MapVisualElement element;

		public MapCallout(MapVisualElement element) {
			this.element = element;
			Location = element.Location;
		}

		public string Text { get; set; } = "";
		public int Distance { get; set; }

		internal override void Paint(Graphics g, RadMapElement map) {
			Font font = Font ?? Control.DefaultFont;
			Size text = Size.Ceiling(g.MeasureString(Text, font));
			Rectangle anchor = element.ScreenBounds(map);
			int top = (anchor.IsEmpty ? map.ToScreen(Location).Y : anchor.Top) - Distance - text.Height - Padding.Vertical;
			var box = new Rectangle(map.ToScreen(Location).X - text.Width / 2, top, text.Width + Padding.Horizontal, text.Height + Padding.Vertical);
			g.FillRectangle(Brushes.White, box);
			g.DrawRectangle(Pens.Gray, box);
			g.DrawString(Text, font, Brushes.Black, box.X + Padding.Left, box.Y + Padding.Top);
		}
	}

	/// <summary>A named layer of map elements.</summary>
	public class MapLayer
	{
		readonly List<MapVisualElement> overlays = new List<MapVisualElement>();
		bool visible = true;
		int updating;

		public MapLayer() : this("") {
		}

		public MapLayer(string name) {
			Name = name;
		}

		public string Name { get; set; }

		internal RadMapElement MapElement { get; set; }

		public bool IsVisible { get => visible; set { visible = value; Invalidate(); } }

		public ReadOnlyCollection<MapVisualElement> Overlays => overlays.AsReadOnly();

		public int Count => overlays.Count;

		/// <summary>The geographic rectangle the map shows, boxed; null when the layer is on no map.</summary>
		public object Viewport => MapElement?.ViewportBounds;

		public void Add(MapVisualElement element) {
			overlays.Add(element);
			element.Layer = this;
			Invalidate();
		}

		public bool Remove(MapVisualElement element) {
			if (!overlays.Remove(element))
				return false;
			element.Layer = null;
			Invalidate();
			return true;
		}

		public void Clear() {
			foreach (MapVisualElement e in overlays)
				e.Layer = null;
			overlays.Clear();
			Invalidate();
		}

		public void BeginUpdate() {
			updating++;
		}

		public void EndUpdate() {
			if (updating > 0)
				updating--;
			Invalidate();
		}

		public void ViewportUpdated(object viewport, ViewportChangeAction action) {
			Invalidate();
		}

		/// <summary>The topmost element drawn over the location at the map's current view.</summary>
		public MapVisualElement HitTest(PointG location) {
			return MapElement == null ? null : HitTest(MapElement.ToScreen(location));
		}

		internal MapVisualElement HitTest(Point screen) {
			for (int i = overlays.Count - 1; i >= 0; i--)
				if (overlays[i].ScreenBounds(MapElement).Contains(screen))
					return overlays[i];
			return null;
		}

		void Invalidate() {
			if (updating == 0)
				MapElement?.Invalidate();
		}
	}

	/// <summary>The layers of a map, found by name.</summary>
	public class LayerCollection : Collection<MapLayer>
	{
		readonly RadMapElement owner;

		internal LayerCollection(RadMapElement owner) {
			this.owner = owner;
		}

		public MapLayer this[string name] => this.FirstOrDefault(l => l.Name == name);

		/// <summary>The topmost element of a visible layer under a point in the map's client coordinates.</summary>
		public MapVisualElement HitTest(Point location) {
			for (int i = Count - 1; i >= 0; i--) {
				MapVisualElement hit = this[i].IsVisible ? this[i].HitTest(location) : null;
				if (hit != null)
					return hit;
			}
			return null;
		}

		protected override void InsertItem(int index, MapLayer item) {
			base.InsertItem(index, item);
			item.MapElement = owner;
			owner.Invalidate();
		}

		protected override void RemoveItem(int index) {
			this[index].MapElement = null;
			base.RemoveItem(index);
			owner.Invalidate();
		}

		protected override void ClearItems() {
			foreach (MapLayer l in this)
				l.MapElement = null;
			base.ClearItems();
			owner.Invalidate();
		}
	}

	/// <summary>One legend row: a colour swatch and its title.</summary>
	public class MapLegendItemElement : LightVisualElement
	{
		public MapLegendItemElement(string title, Color color) {
			TextElement = new LightVisualElement { Text = title };
			BackColor = color;
		}

		public LightVisualElement TextElement { get; }
	}

	/// <summary>Title, subtitle and item rows, laid out at the map's top right when the legend is shown.</summary>
	public class MapLegendElement : LightVisualElement
	{
		public MapLegendElement() {
			Children.Add(ItemStackElement);
		}

		public LightVisualElement TitleElement { get; } = new LightVisualElement();
		public LightVisualElement SubtitleElement { get; } = new LightVisualElement();
		public StackLayoutElement ItemStackElement { get; } = new StackLayoutElement();
		public Orientation Orientation { get; set; } = Orientation.Vertical;

		const int RowHeight = 20, Width = 200;

		/// <summary>Places the legend and its rows inside a client area.</summary>
		internal void Arrange(Size client) {
			int rows = ItemStackElement.Children.Count;
			Bounds = new Rectangle(client.Width - Width - 10, 10, Width, (rows + 2) * RowHeight);
			ItemStackElement.Bounds = new Rectangle(0, 2 * RowHeight, Width, rows * RowHeight);
			for (int i = 0; i < rows; i++)
				ItemStackElement.Children[i].Bounds = new Rectangle(0, i * RowHeight, Width, RowHeight);
		}

		internal void Paint(Graphics g) {
			Rectangle r = Bounds;
			g.FillRectangle(Brushes.White, r);
			g.DrawRectangle(Pens.Gray, r);
			Font font = Control.DefaultFont;
			g.DrawString(TitleElement.Text, font, Brushes.Black, r.X + 4, r.Y + 2);
			g.DrawString(SubtitleElement.Text, font, Brushes.Gray, new RectangleF(r.X + 4, r.Y + RowHeight, r.Width - 8, RowHeight));
			foreach (MapLegendItemElement item in ItemStackElement.Children.OfType<MapLegendItemElement>()) {
				Rectangle row = item.ControlBoundingRectangle;
				using (var swatch = new SolidBrush(item.Enabled ? item.BackColor : Color.LightGray))
					g.FillRectangle(swatch, row.X + 4, row.Y + 4, 12, 12);
				g.DrawString(item.TextElement.Text, font, item.Enabled ? Brushes.Black : Brushes.Gray, row.X + 20, row.Y + 3);
			}
		}
	}

	/// <summary>
	/// The view of a map: zoom level and pan offset (where the world's pixel origin lies in the
	/// client area), the layers and the legend.
	/// </summary>
	public class RadMapElement : LightVisualElement
	{
		const int MinZoom = 1, MaxZoom = 20;
		readonly RadMap owner;

		internal RadMapElement(RadMap owner) {
			this.owner = owner;
			Layers = new LayerCollection(this);
			Children.Add(LegendElement);
		}

		public MapLegendElement LegendElement { get; } = new MapLegendElement();

		internal LayerCollection Layers { get; }

		public int ZoomLevel { get; private set; } = MinZoom;

		public SizeL PanOffset { get; private set; }

		internal Size ViewSize {
			get {
				Size s = owner.ClientSize;
				return s.Width > 0 && s.Height > 0 ? s : new Size(512, 512);
			}
		}

		internal Rectangle ViewRectangle => new Rectangle(Point.Empty, ViewSize);

		internal RectangleG ViewportBounds {
			get {
				PointG nw = ToPoint(Point.Empty), se = ToPoint(new Point(ViewSize.Width, ViewSize.Height));
				return new RectangleG(nw.Latitude, nw.Longitude, se.Latitude, se.Longitude);
			}
		}

		internal Point ToScreen(PointG p) {
			return new Point((int)Math.Round(MapMath.X(p.Longitude, ZoomLevel) + PanOffset.Width), (int)Math.Round(MapMath.Y(p.Latitude, ZoomLevel) + PanOffset.Height));
		}

		internal PointG ToPoint(Point screen) {
			return MapMath.ToPoint(screen.X - PanOffset.Width, screen.Y - PanOffset.Height, ZoomLevel);
		}

		/// <summary>Sets the zoom level, keeping the point at the view's centre in place.</summary>
		internal void SetZoom(int zoom) {
			PointG centre = ToPoint(new Point(ViewSize.Width / 2, ViewSize.Height / 2));
			ZoomLevel = Math.Max(MinZoom, Math.Min(MaxZoom, zoom));
			CentreOn(centre);
		}

		internal void SetPanOffset(long x, long y) {
			PanOffset = new SizeL(x, y);
			Invalidate();
		}

		internal void CentreOn(PointG p) {
			SetPanOffset((long)Math.Round(ViewSize.Width / 2.0 - MapMath.X(p.Longitude, ZoomLevel)), (long)Math.Round(ViewSize.Height / 2.0 - MapMath.Y(p.Latitude, ZoomLevel)));
		}

		/// <summary>Zooms to the highest level at which the rectangle fits the view, centred.</summary>
		public void BringIntoView(RectangleG bounds) {
			if (bounds.North < bounds.South || bounds.East < bounds.West)
				return;
			int zoom = MaxZoom;
			while (zoom > MinZoom && (MapMath.X(bounds.East, zoom) - MapMath.X(bounds.West, zoom) > ViewSize.Width || MapMath.Y(bounds.South, zoom) - MapMath.Y(bounds.North, zoom) > ViewSize.Height))
				zoom--;
			ZoomLevel = zoom;
			PointG nw = new PointG(bounds.North, bounds.West), se = new PointG(bounds.South, bounds.East);
			double x = (MapMath.X(nw.Longitude, zoom) + MapMath.X(se.Longitude, zoom)) / 2, y = (MapMath.Y(nw.Latitude, zoom) + MapMath.Y(se.Latitude, zoom)) / 2;
			CentreOn(MapMath.ToPoint(x, y, zoom));
		}

		/// <summary>The map as drawn at its view, over the background, scaled.</summary>
		public Bitmap GetAsBitmap(Brush background, float borderWidth, SizeF scale) {
			Size size = ViewSize;
			var bitmap = new Bitmap(Math.Max(1, (int)(size.Width * scale.Width)), Math.Max(1, (int)(size.Height * scale.Height)));
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.FillRectangle(background, 0, 0, bitmap.Width, bitmap.Height);
				g.ScaleTransform(scale.Width, scale.Height);
				Paint(g, false);
				if (borderWidth > 0)
					using (var pen = new Pen(Color.Black, borderWidth))
						g.DrawRectangle(pen, 0, 0, size.Width - 1, size.Height - 1);
			}
			return bitmap;
		}

		internal void Paint(Graphics g, bool background) {
			g.SmoothingMode = SmoothingMode.AntiAlias;
			if (background)
				g.Clear(Color.FromArgb(235, 235, 228));
			foreach (MapLayer layer in Layers.Where(l => l.IsVisible))
				foreach (MapVisualElement e in layer.Overlays)
					e.Paint(g, this);
			if (LegendElement.Visibility == ElementVisibility.Visible) {
				LegendElement.Arrange(ViewSize);
				LegendElement.Paint(g);
			}
		}
	}

	/// <summary>Turns mouse input on a map into view changes; by default a left-button drag pans.</summary>
	public class MapInputBehavior
	{
		Point? dragFrom;

		public RadMapElement MapElement { get; internal set; }

		public virtual void OnMouseDown(MouseEventArgs e) {
			if (e.Button == MouseButtons.Left)
				dragFrom = e.Location;
		}

		public virtual void OnMouseMove(MouseEventArgs e) {
			if (dragFrom == null || e.Button != MouseButtons.Left)
				return;
			MapElement.SetPanOffset(MapElement.PanOffset.Width + e.X - dragFrom.Value.X, MapElement.PanOffset.Height + e.Y - dragFrom.Value.Y);
			dragFrom = e.Location;
		}

		public virtual void OnMouseUp(MouseEventArgs e) {
			dragFrom = null;
		}
	}

	/// <summary>A map control: layers of pins and shapes drawn over a blank background, no tiles.</summary>
	public class RadMap : RadControl
	{
		MapInputBehavior inputBehavior;

		public RadMap() {
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			MapElement = new RadMapElement(this);
			RootElement.Children.Add(MapElement);
			ShowLegend = false;
			InputBehavior = new MapInputBehavior();
		}

		public RadMapElement MapElement { get; }

		public LayerCollection Layers => MapElement.Layers;

		public MapProviderCollection Providers { get; } = new MapProviderCollection();

		public MapInputBehavior InputBehavior {
			get => inputBehavior;
			set {
				inputBehavior = value;
				if (value != null)
					value.MapElement = MapElement;
			}
		}

		public bool ShowLegend {
			get => MapElement.LegendElement.Visibility == ElementVisibility.Visible;
			set => MapElement.LegendElement.Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed;
		}

		public bool ShowMiniMap { get; set; }
		public bool ShowSearchBar { get; set; }

		public void Zoom(int zoomLevel) {
			MapElement.SetZoom(zoomLevel);
		}

		/// <summary>Moves the view so that the world's pixel origin lies at (x, y) in the client area.</summary>
		public void Pan(long x, long y) {
			MapElement.SetPanOffset(x, y);
		}

		/// <summary>Centres the view on a location at the current zoom.</summary>
		public void BringIntoView(PointG location) {
			MapElement.CentreOn(location);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			MapElement.Paint(e.Graphics, true);
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			if (ShowLegend)
				MapElement.LegendElement.Arrange(MapElement.ViewSize);
			inputBehavior?.OnMouseDown(e);
			base.OnMouseDown(e);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			inputBehavior?.OnMouseMove(e);
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			inputBehavior?.OnMouseUp(e);
			base.OnMouseUp(e);
		}
	}
}
