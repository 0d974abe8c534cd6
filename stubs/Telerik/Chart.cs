// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
// The chart view keeps the series, points and axes the code hands it and draws them plainly with
// System.Drawing: bars as rectangles, lines and areas as polylines, pies and donuts as sectors.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.Charting;

namespace Telerik.Charting
{
	public enum AxisLabelFitMode { None, Rotate }

	public enum AxisPlotMode { OnTicksPadded }

	/// <summary>A value of a series; Index is its position in the series' points.</summary>
	public abstract class DataPoint
	{
		public int Index { get; internal set; } = -1;

		internal Telerik.WinControls.UI.ChartSeries Series { get; set; }

		internal abstract double Amount { get; }

		/// <summary>The text drawn beside the point before LabelFormatting changes it.</summary>
		public virtual string Label => Amount.ToString(CultureInfo.CurrentCulture);
	}

	/// <summary>A point holding one value.</summary>
	public abstract class SingleValueDataPoint : DataPoint
	{
		public double? Value { get; set; }

		internal override double Amount => Value ?? 0;
	}

	public class CategoricalDataPoint : SingleValueDataPoint
	{
		public CategoricalDataPoint(double value, object category) {
			Value = value;
			Category = category;
		}

		public object Category { get; }
	}

	public class PieDataPoint : SingleValueDataPoint
	{
		public PieDataPoint(double value, string legendTitle) {
			Value = value;
			LegendTitle = legendTitle;
		}

		public string LegendTitle { get; }

		/// <summary>The slice's share of its series in percent.</summary>
		public override string Label {
			get {
				double total = Series == null ? 0 : Series.DataPoints.Sum(p => Math.Max(p.Amount, 0));
				return (total > 0 ? Amount * 100 / total : 0).ToString("0.##", CultureInfo.CurrentCulture);
			}
		}
	}
}

namespace Telerik.WinControls.UI
{
	public enum ChartAreaType { Cartesian, Pie }

	public enum DrillNavigationMode { Default }

	public struct PaletteEntry
	{
		public PaletteEntry(Color fill, Color stroke) {
			Fill = fill;
			Stroke = stroke;
		}

		internal Color Fill { get; }

		internal Color Stroke { get; }
	}

	/// <summary>The colours given to series and slices that set none.</summary>
	public class ChartPalette
	{
		static readonly Color[] colors = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.Sienna, Color.HotPink, Color.SlateGray };

		internal Color Fill(int index) {
			return colors[index % colors.Length];
		}
	}

	public class CartesianGrid
	{
		public DashStyle BorderDashStyle { get; set; }
		public bool DrawHorizontalFills { get; set; }
		public bool DrawVerticalStripes { get; set; }
	}

	public class CartesianArea
	{
		readonly CartesianGrid grid = new CartesianGrid();

		public ChartView View { get; internal set; }

		public bool ShowGrid { get; set; }

		public T GetGrid<T>() where T : class {
			return grid as T;
		}
	}

	public class Axis
	{
		public string Title { get; set; } = "";
		public AxisLabelFitMode LabelFitMode { get; set; }
		public double LabelRotationAngle { get; set; }
	}

	public class LinearAxis : Axis
	{
		public double MajorStep { get; set; }
	}

	public class CategoricalAxis : Axis
	{
		public AxisPlotMode PlotMode { get; set; }
	}

	public class ChartAxisCollection : Collection<Axis>
	{
	}

	/// <summary>The drawn element of one data point; its BackColor overrides the series' fill.</summary>
	public class UIChartElement : LightVisualElement
	{
	}

	public class ChartElementCollection : Collection<UIChartElement>
	{
	}

	/// <summary>The points of a series; each point gets its element in the series' Children.</summary>
	public class ChartDataPointCollection : Collection<DataPoint>
	{
		readonly ChartSeries owner;

		internal ChartDataPointCollection(ChartSeries owner) {
			this.owner = owner;
		}

		public void AddRange(IEnumerable<DataPoint> points) {
			foreach (DataPoint p in points)
				Add(p);
		}

		protected override void InsertItem(int index, DataPoint item) {
			base.InsertItem(index, item);
			item.Series = owner;
			owner.Children.Insert(index, new UIChartElement());
			Renumber();
		}

		protected override void SetItem(int index, DataPoint item) {
			base.SetItem(index, item);
			item.Series = owner;
			Renumber();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			owner.Children.RemoveAt(index);
			Renumber();
		}

		protected override void ClearItems() {
			base.ClearItems();
			owner.Children.Clear();
		}

		void Renumber() {
			for (int i = 0; i < Count; i++)
				this[i].Index = i;
			owner.Invalidate();
		}
	}

	public class ChartSeries
	{
		readonly ChartElementCollection children = new ChartElementCollection();
		readonly ChartDataPointCollection points;

		public ChartSeries() {
			points = new ChartDataPointCollection(this);
		}

		internal ChartView View { get; set; }

		public ChartElementCollection Children => children;

		public ChartDataPointCollection DataPoints => points;

		public bool ShowLabels { get; set; }

		public string LegendTitle { get; set; } = "";

		public PaletteEntry Palette { get; set; }

		public Color BorderColor { get; set; }

		public bool DrawLinesToLabels { get; set; }

		internal void Invalidate() {
			View?.Owner?.Invalidate();
		}
	}

	/// <summary>A series on a horizontal category axis and a vertical value axis.</summary>
	public class CartesianSeries : ChartSeries
	{
		Axis horizontal = new CategoricalAxis();
		Axis vertical = new LinearAxis();

		public Axis HorizontalAxis => horizontal;

		public Axis VerticalAxis => vertical;
	}

	public class BarSeries : CartesianSeries
	{
	}

	public class LineSeriesBase : CartesianSeries
	{
		public Size PointSize { get; set; }

		public int BorderWidth { get; set; } = 1;
	}

	public class LineSeries : LineSeriesBase
	{
	}

	public class AreaSeries : LineSeriesBase
	{
	}

	public class PieSeries : ChartSeries
	{
	}

	public class DonutSeries : PieSeries
	{
	}

	public class ChartSeriesCollection : Collection<ChartSeries>
	{
		readonly ChartView owner;

		internal ChartSeriesCollection(ChartView owner) {
			this.owner = owner;
		}

		protected override void InsertItem(int index, ChartSeries item) {
			base.InsertItem(index, item);
			item.View = owner;
			// A cartesian series brings its axes into the view.
			if (item is CartesianSeries cs) {
				if (!owner.Axes.Contains(cs.HorizontalAxis))
					owner.Axes.Add(cs.HorizontalAxis);
				if (!owner.Axes.Contains(cs.VerticalAxis))
					owner.Axes.Add(cs.VerticalAxis);
			}
			owner.Owner?.Invalidate();
		}

		protected override void RemoveItem(int index) {
			this[index].View = null;
			base.RemoveItem(index);
			owner.Owner?.Invalidate();
		}

		protected override void ClearItems() {
			foreach (ChartSeries s in this)
				s.View = null;
			base.ClearItems();
			owner.Owner?.Invalidate();
		}
	}

	/// <summary>One level of the chart: its area kind, series, axes, pan and zoom.</summary>
	public class ChartView
	{
		readonly CartesianArea area = new CartesianArea();
		readonly ChartSeriesCollection series;
		readonly ChartAxisCollection axes = new ChartAxisCollection();

		internal ChartView(RadChartView owner) {
			Owner = owner;
			area.View = this;
			series = new ChartSeriesCollection(this);
		}

		internal RadChartView Owner { get; }

		internal CartesianArea Area => area;

		internal double ZoomX { get; private set; } = 1;

		internal double PanX { get; private set; }

		public ChartAreaType AreaType { get; set; }

		public ChartSeriesCollection Series => series;

		public ChartAxisCollection Axes => axes;

		public string ViewName { get; set; } = "";

		public ChartPalette Palette { get; set; }

		public T GetArea<T>() where T : class {
			return area as T;
		}

		public void Pan(double x, double y) {
			PanX = x;
			Owner?.Invalidate();
		}

		/// <summary>Widens the plot x times (y is kept for the callers; the stand-in zooms horizontally only).</summary>
		public void Zoom(double x, double y) {
			ZoomX = Math.Max(1, x);
			Owner?.Invalidate();
		}
	}

	public class ChartViewCollection : Collection<ChartView>
	{
		readonly RadChartView owner;

		internal ChartViewCollection(RadChartView owner) {
			this.owner = owner;
		}

		public ChartView AddNew() {
			ChartView view = new ChartView(owner);
			Add(view);
			return view;
		}
	}

	public class ChartViewController
	{
	}

	public class ChartControllerCollection : Collection<ChartViewController>
	{
	}

	/// <summary>While in the chart's Controllers, a click on a point raises the chart's Drill.</summary>
	public class DrillDownController : ChartViewController
	{
	}

	public delegate void DataPointTooltipTextNeededEventHandler(object sender, DataPointTooltipTextNeededEventArgs e);

	public class DataPointTooltipTextNeededEventArgs : EventArgs
	{
		public DataPointTooltipTextNeededEventArgs(DataPoint dataPoint, string text) {
			DataPoint = dataPoint;
			Text = text;
		}

		public DataPoint DataPoint { get; }

		public string Text { get; set; }
	}

	/// <summary>While in the chart's Controllers, hovering a point shows a tooltip whose text the event may change.</summary>
	public class ChartTooltipController : ChartViewController
	{
		public event DataPointTooltipTextNeededEventHandler DataPointTooltipTextNeeded;

		internal string GetText(DataPoint point) {
			var e = new DataPointTooltipTextNeededEventArgs(point, point.Label);
			DataPointTooltipTextNeeded?.Invoke(this, e);
			return e.Text;
		}
	}

	public class SmartLabelsStrategyBase
	{
	}

	public class PieTwoLabelColumnsStrategy : SmartLabelsStrategyBase
	{
		public int DistanceToLabel { get; set; }
	}

	public class SmartLabelsController : ChartViewController
	{
		public SmartLabelsStrategyBase Strategy { get; set; }
	}

	/// <summary>The label of one point, handed to LabelFormatting before it is drawn.</summary>
	public class LabelElement : LightVisualElement
	{
		public LabelElement(DataPoint dataPoint) {
			DataPoint = dataPoint;
			Text = dataPoint.Label;
		}

		public DataPoint DataPoint { get; }
	}

	public delegate void ChartViewLabelFormattingEventHandler(object sender, ChartViewLabelFormattingEventArgs e);

	public class ChartViewLabelFormattingEventArgs : EventArgs
	{
		public ChartViewLabelFormattingEventArgs(LabelElement labelElement) {
			LabelElement = labelElement;
		}

		public LabelElement LabelElement { get; }
	}

	public delegate void DrillEventHandler(object sender, DrillEventArgs e);

	/// <summary>Level is the level being opened (1 below the top); View is the view that will show it.</summary>
	public class DrillEventArgs : CancelEventArgs
	{
		public DrillEventArgs(int level, DataPoint selectedPoint, ChartView view) {
			Level = level;
			SelectedPoint = selectedPoint;
			View = view;
		}

		public int Level { get; }

		public DataPoint SelectedPoint { get; }

		public ChartView View { get; }
	}

	public class RadChartElement : LightVisualElement
	{
		readonly LightVisualElement legend = new LightVisualElement();
		readonly LightVisualElement title = new LightVisualElement();

		public DrillNavigationMode DrillNavigationMode { get; set; }

		public LightVisualElement LegendElement => legend;

		public LightVisualElement TitleElement => title;
	}

	/// <summary>
	/// A chart of one or more views (drill levels). Clicking a point with a DrillDownController
	/// raises Drill and, unless cancelled, shows the next view.
	/// </summary>
	public class RadChartView : RadControl
	{
		readonly ChartViewCollection views;
		readonly ChartControllerCollection controllers = new ChartControllerCollection();
		readonly RadChartElement chartElement = new RadChartElement();
		readonly List<KeyValuePair<RectangleF, DataPoint>> hits = new List<KeyValuePair<RectangleF, DataPoint>>();
		readonly ToolTip toolTip = new ToolTip();
		DataPoint hovered;
		int level;
		string title = "", legendTitle = "";

		public event DrillEventHandler Drill;
		public event ChartViewLabelFormattingEventHandler LabelFormatting;

		public RadChartView() {
			views = new ChartViewCollection(this);
			views.AddNew();
			chartElement.PropertyChanged += (s, e) => Invalidate();
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			BackColor = Color.White;
		}

		public ChartViewCollection Views => views;

		/// <summary>The view on screen.</summary>
		public ChartView View => views[Math.Min(level, views.Count - 1)];

		public CartesianArea Area => View.Area;

		public CartesianArea AreaDesign { get; set; }

		public ChartAreaType AreaType { get => View.AreaType; set { View.AreaType = value; Invalidate(); } }

		public ChartSeriesCollection Series => View.Series;

		public ChartAxisCollection Axes => View.Axes;

		public ChartControllerCollection Controllers => controllers;

		public RadChartElement ChartElement => chartElement;

		public string Title { get => title; set { title = value ?? ""; Invalidate(); } }

		public string LegendTitle { get => legendTitle; set { legendTitle = value ?? ""; Invalidate(); } }

		public bool ShowLegend { get; set; }

		public bool ShowToolTip { get; set; }

		public bool ShowTitle { get; set; }

		public bool ShowGrid { get; set; }

		public bool ShowPanZoom { get; set; }

		public bool ShowDrillNavigation { get; set; }

		public T GetArea<T>() where T : class {
			return View.GetArea<T>();
		}

		public void Pan(double x, double y) {
			View.Pan(x, y);
		}

		public void Zoom(double x, double y) {
			View.Zoom(x, y);
		}

		public void DrillToTop() {
			level = 0;
			Invalidate();
		}

		/// <summary>What a click on a point does: raises Drill for the next level and shows it unless cancelled.</summary>
		internal void DrillDown(DataPoint point) {
			if (!controllers.OfType<DrillDownController>().Any() || level + 1 >= views.Count)
				return;
			var e = new DrillEventArgs(level + 1, point, views[level + 1]);
			Drill?.Invoke(this, e);
			if (!e.Cancel)
				level++;
			Invalidate();
		}

		/// <summary>Draws the chart at the given size and writes it as PNG.</summary>
		public void ExportToImage(Stream stream, Size size) {
			using (var bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height))) {
				using (Graphics g = Graphics.FromImage(bitmap)) {
					g.Clear(BackColor);
					Render(g, new Rectangle(Point.Empty, bitmap.Size));
				}
				bitmap.Save(stream, ImageFormat.Png);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Render(e.Graphics, ClientRectangle);
		}

		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			DataPoint point = PointAt(e.Location);
			if (point != null)
				DrillDown(point);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			DataPoint point = PointAt(e.Location);
			if (point == hovered)
				return;
			hovered = point;
			ChartTooltipController tips = controllers.OfType<ChartTooltipController>().FirstOrDefault();
			toolTip.SetToolTip(this, point != null && tips != null ? tips.GetText(point) : null);
		}

		DataPoint PointAt(Point p) {
			foreach (var hit in hits)
				if (hit.Key.Contains(p))
					return hit.Value;
			return null;
		}

		string FormatLabel(DataPoint point) {
			var label = new LabelElement(point);
			LabelFormatting?.Invoke(this, new ChartViewLabelFormattingEventArgs(label));
			return label.Text;
		}

		void Render(Graphics g, Rectangle bounds) {
			hits.Clear();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Font font = Font;
			Rectangle plot = Rectangle.Inflate(bounds, -10, -10);
			if (ShowTitle && title.Length > 0) {
				g.DrawString(title, font, Brushes.Black, new RectangleF(plot.X, plot.Y, plot.Width, font.Height + 4), new StringFormat { Alignment = StringAlignment.Center });
				plot.Y += font.Height + 6;
				plot.Height -= font.Height + 6;
			}
			if (chartElement.Text.Length > 0) {
				SizeF size = g.MeasureString(chartElement.Text, font);
				g.DrawString(chartElement.Text, font, Brushes.Gray, plot.Right - size.Width, plot.Bottom - size.Height);
				plot.Height -= (int)size.Height + 2;
			}
			ChartView view = View;
			if (level > 0 && view.ViewName.Length > 0) {
				g.DrawString(view.ViewName, font, Brushes.DimGray, plot.X, plot.Y);
				plot.Y += font.Height + 2;
				plot.Height -= font.Height + 2;
			}
			var legend = new List<KeyValuePair<string, Color>>();
			ChartPalette palette = view.Palette ?? new ChartPalette();
			if (view.AreaType == ChartAreaType.Pie) {
				foreach (ChartSeries s in view.Series)
					for (int i = 0; i < s.DataPoints.Count; i++)
						legend.Add(new KeyValuePair<string, Color>((s.DataPoints[i] as PieDataPoint)?.LegendTitle ?? "", FillOf(s, i, palette.Fill(i))));
			} else {
				for (int i = 0; i < view.Series.Count; i++)
					legend.Add(new KeyValuePair<string, Color>(view.Series[i].LegendTitle, FillOf(view.Series[i], -1, palette.Fill(i))));
			}
			if (ShowLegend && legend.Count > 0) {
				int width = Math.Min(plot.Width / 3, 160);
				DrawLegend(g, font, new Rectangle(plot.Right - width, plot.Y, width, plot.Height), legend);
				plot.Width -= width + 6;
			}
			if (plot.Width < 20 || plot.Height < 20)
				return;
			if (view.AreaType == ChartAreaType.Pie)
				DrawPies(g, font, plot, view, palette);
			else
				DrawCartesian(g, font, plot, view, palette);
		}

		void DrawLegend(Graphics g, Font font, Rectangle box, List<KeyValuePair<string, Color>> entries) {
			float y = box.Y;
			if (legendTitle.Length > 0) {
				g.DrawString(legendTitle, font, Brushes.Black, box.X, y);
				y += font.Height + 2;
			}
			foreach (var entry in entries) {
				if (y + font.Height > box.Bottom)
					break;
				using (var brush = new SolidBrush(entry.Value))
					g.FillRectangle(brush, box.X, y + 2, font.Height - 4, font.Height - 4);
				g.DrawString(entry.Key.Replace('\n', ' '), font, Brushes.Black, new RectangleF(box.X + font.Height, y, box.Width - font.Height, font.Height));
				y += font.Height + 2;
			}
		}

		static Color FillOf(ChartSeries series, int index, Color fallback) {
			if (index >= 0 && index < series.Children.Count && !series.Children[index].BackColor.IsEmpty)
				return series.Children[index].BackColor;
			return series.Palette.Fill.IsEmpty || series is PieSeries ? fallback : series.Palette.Fill;
		}

		void DrawPies(Graphics g, Font font, Rectangle plot, ChartView view, ChartPalette palette) {
			foreach (ChartSeries s in view.Series) {
				double total = s.DataPoints.Sum(p => Math.Max(p.Amount, 0));
				int side = Math.Min(plot.Width, plot.Height) * 3 / 4;
				var pie = new Rectangle(plot.X + (plot.Width - side) / 2, plot.Y + (plot.Height - side) / 2, side, side);
				float start = -90;
				for (int i = 0; i < s.DataPoints.Count && total > 0; i++) {
					DataPoint point = s.DataPoints[i];
					float sweep = (float)(Math.Max(point.Amount, 0) * 360 / total);
					using (var brush = new SolidBrush(FillOf(s, i, palette.Fill(i))))
						g.FillPie(brush, pie, start, sweep);
					g.DrawPie(Pens.White, pie, start, sweep);
					double middle = (start + sweep / 2) * Math.PI / 180;
					var at = new PointF(pie.X + side / 2f + (float)Math.Cos(middle) * side * 0.55f, pie.Y + side / 2f + (float)Math.Sin(middle) * side * 0.55f);
					hits.Add(new KeyValuePair<RectangleF, DataPoint>(new RectangleF(at.X - 8, at.Y - 8, 16, 16), point));
					if (s.ShowLabels) {
						string text = FormatLabel(point);
						if (!string.IsNullOrEmpty(text))
							g.DrawString(text, font, Brushes.Black, at);
					}
					start += sweep;
				}
				if (s is DonutSeries) {
					var hole = Rectangle.Inflate(pie, -side / 4, -side / 4);
					using (var brush = new SolidBrush(BackColor))
						g.FillEllipse(brush, hole);
				}
			}
		}

		void DrawCartesian(Graphics g, Font font, Rectangle plot, ChartView view, ChartPalette palette) {
			var categories = new List<object>();
			double max = 0;
			foreach (ChartSeries s in view.Series)
				foreach (CategoricalDataPoint p in s.DataPoints.OfType<CategoricalDataPoint>()) {
					if (!categories.Contains(p.Category))
						categories.Add(p.Category);
					max = Math.Max(max, p.Amount);
				}
			CartesianSeries first = view.Series.OfType<CartesianSeries>().FirstOrDefault();
			var axisArea = new Rectangle(plot.X + font.Height + 30, plot.Y + font.Height, plot.Width - font.Height - 34, plot.Height - 2 * font.Height - 24);
			if (first != null) {
				var vertical = new StringFormat(StringFormatFlags.DirectionVertical);
				g.DrawString(first.VerticalAxis.Title, font, Brushes.Black, plot.X, plot.Y + plot.Height / 3, vertical);
				g.DrawString(first.HorizontalAxis.Title, font, Brushes.Black, axisArea.X + axisArea.Width / 2, plot.Bottom - font.Height);
			}
			g.DrawLine(Pens.Black, axisArea.Left, axisArea.Top, axisArea.Left, axisArea.Bottom);
			g.DrawLine(Pens.Black, axisArea.Left, axisArea.Bottom, axisArea.Right, axisArea.Bottom);
			if (max <= 0)
				max = 1;
			g.DrawString(max.ToString(CultureInfo.CurrentCulture), font, Brushes.Black, plot.X + font.Height, axisArea.Top - font.Height / 2);
			if (categories.Count == 0)
				return;
			// Zoom widens the plot and pan shifts it; what falls outside is clipped.
			float slot = (float)(axisArea.Width * view.ZoomX / categories.Count);
			float offset = axisArea.X + (float)view.PanX;
			GraphicsState state = g.Save();
			g.SetClip(new Rectangle(axisArea.X, plot.Y, axisArea.Width + 1, plot.Height));
			for (int c = 0; c < categories.Count; c++)
				g.DrawString(Convert.ToString(categories[c], CultureInfo.CurrentCulture), font, Brushes.Black, new RectangleF(offset + c * slot, axisArea.Bottom + 2, slot, font.Height * 2), new StringFormat { Alignment = StringAlignment.Center });
			for (int n = 0; n < view.Series.Count; n++) {
				ChartSeries s = view.Series[n];
				var points = new List<PointF>();
				for (int i = 0; i < s.DataPoints.Count; i++) {
					if (!(s.DataPoints[i] is CategoricalDataPoint p))
						continue;
					float x = offset + categories.IndexOf(p.Category) * slot;
					float h = (float)(axisArea.Height * Math.Max(p.Amount, 0) / max);
					var bar = new RectangleF(x + slot * 0.15f, axisArea.Bottom - h, slot * 0.7f, h);
					if (s is BarSeries) {
						using (var brush = new SolidBrush(FillOf(s, i, palette.Fill(n))))
							g.FillRectangle(brush, bar);
					} else {
						points.Add(new PointF(x + slot / 2, axisArea.Bottom - h));
						bar = new RectangleF(x + slot / 2 - 6, axisArea.Bottom - h - 6, 12, 12);
					}
					hits.Add(new KeyValuePair<RectangleF, DataPoint>(bar, p));
				}
				if (points.Count > 0) {
					using (var pen = new Pen(FillOf(s, -1, palette.Fill(n)), (s as LineSeriesBase)?.BorderWidth ?? 1)) {
						if (s is AreaSeries) {
							var polygon = new List<PointF>(points) { new PointF(points[points.Count - 1].X, axisArea.Bottom), new PointF(points[0].X, axisArea.Bottom) };
							using (var brush = new SolidBrush(Color.FromArgb(96, pen.Color)))
								g.FillPolygon(brush, polygon.ToArray());
						}
						if (points.Count > 1)
							g.DrawLines(pen, points.ToArray());
					}
				}
				if (!s.ShowLabels)
					continue;
				foreach (var hit in hits.Where(h => h.Value.Series == s)) {
					string text = FormatLabel(hit.Value);
					if (!string.IsNullOrEmpty(text))
						g.DrawString(text, font, Brushes.Black, hit.Key.X, hit.Key.Y - font.Height);
				}
			}
			g.Restore(state);
		}
	}
}
