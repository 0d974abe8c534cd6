// Stand-in for the graph library's WPF control (no registry serves it, Mono has no WPF): written from
// this repository's calls, not from the library's published source. It lays out and draws with
// System.Drawing inside an ElementHost.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Smrf.NodeXL.Core;
using Smrf.NodeXL.Layouts;

namespace Smrf.NodeXL.Visualization.Wpf
{
	public enum VertexShape { Label, Image }

	public enum VertexEffect { None, DropShadow }

	public class GraphMouseButtonEventArgs : EventArgs
	{
	}

	public class VertexAndEdgeDrawerBase
	{
		internal Font Font { get; private set; } = new Font(FontFamily.GenericSansSerif, 12f, GraphicsUnit.Pixel);

		/// <summary>Uses the named family when it is installed, else the default sans-serif; size in pixels.</summary>
		public void SetFont(System.Windows.Media.Typeface typeface, double size)
		{
			FontFamily family;
			try
			{
				family = new FontFamily(typeface.FamilyName);
			}
			catch (ArgumentException)
			{
				family = FontFamily.GenericSansSerif;
			}
			Font = new Font(family, (float)size, GraphicsUnit.Pixel);
		}
	}

	public class VertexDrawer : VertexAndEdgeDrawerBase
	{
		public VertexEffect Effect { get; set; }
	}

	public class GraphDrawer
	{
		public VertexDrawer VertexDrawer { get; } = new VertexDrawer();
	}

	/// <summary>
	/// Shows a graph: only Visible vertices and edges are laid out and drawn; a click on a vertex raises
	/// VertexClick, a mouse-down elsewhere raises GraphMouseDown.
	/// </summary>
	public class NodeXLControl : System.Windows.FrameworkElement
	{
		private const float Margin = 30f;
		private const float ImageRadius = 8f;
		private IGraph graph = new Graph(GraphDirectedness.Undirected);

		public VertexShape VertexShape { get; set; }

		public System.Windows.Media.Color EdgeColor { get; set; } = System.Windows.Media.Colors.Black;

		public bool ShowVertexToolTips { get; set; }

		public ILayout Layout { get; set; } = new FruchtermanReingoldLayout();

		public GraphDrawer GraphDrawer { get; } = new GraphDrawer();

		public bool IsLayingOutGraph { get; private set; }

		/// <summary>Setting a graph lays it out and draws it.</summary>
		public IGraph Graph
		{
			get => graph;
			set
			{
				graph = value ?? throw new ArgumentNullException(nameof(value));
				DrawGraph(true);
			}
		}

		public event EventHandler<VertexEventArgs> VertexClick;

		public event EventHandler<GraphMouseButtonEventArgs> GraphMouseDown;

		/// <summary>Redraws at the current positions; a graph not laid out yet is laid out first.</summary>
		public void DrawGraph()
		{
			DrawGraph(false);
		}

		/// <summary>With true, lays out again: the LayOutTheseVerticesOnly vertices when the graph has that key, else all visible ones.</summary>
		public void DrawGraph(bool layOutGraph)
		{
			if (layOutGraph || !graph.TryGetValue(LayoutMetadataUtil.LaidOutKey, out _))
			{
				IsLayingOutGraph = true;
				try
				{
					Layout.LayOutGraph(graph, LayoutBounds());
					graph.SetValue(LayoutMetadataUtil.LaidOutKey, true);
				}
				finally
				{
					IsLayingOutGraph = false;
				}
			}
			InvalidateVisual();
		}

		public Bitmap CopyGraphToBitmap(int width, int height)
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				graphics.Clear(Color.White);
				Render(graphics);
			}
			return bitmap;
		}

		protected internal override void OnRender(Graphics graphics)
		{
			Render(graphics);
		}

		protected internal override void OnHostMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			IVertex vertex = VertexAt(e.Location);
			if (vertex != null)
			{
				VertexClick?.Invoke(this, new VertexEventArgs(vertex));
			}
			else
			{
				GraphMouseDown?.Invoke(this, new GraphMouseButtonEventArgs());
			}
		}

		protected internal override void OnHostMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			IVertex vertex = ShowVertexToolTips ? VertexAt(e.Location) : null;
			Host?.SetToolTipText(vertex?.GetValue(ReservedMetadataKeys.PerVertexToolTip) as string);
		}

		private RectangleF LayoutBounds()
		{
			float width = Math.Max((float)ActualWidth, 3 * Margin);
			float height = Math.Max((float)ActualHeight, 3 * Margin);
			return new RectangleF(Margin, Margin, width - 2 * Margin, height - 2 * Margin);
		}

		private IEnumerable<IVertex> VisibleVertices() => graph.Vertices.Where(LayoutMetadataUtil.IsVisible);

		private static string Label(IVertex vertex) => vertex.GetValue(ReservedMetadataKeys.PerVertexLabel) as string ?? vertex.Name ?? string.Empty;

		private RectangleF Bounds(IVertex vertex, Graphics graphics)
		{
			PointF at = vertex.Location;
			if (VertexShape == VertexShape.Image)
			{
				return new RectangleF(at.X - ImageRadius, at.Y - ImageRadius, 2 * ImageRadius, 2 * ImageRadius);
			}
			SizeF size = graphics.MeasureString(Label(vertex), GraphDrawer.VertexDrawer.Font);
			size = new SizeF(size.Width + 6f, size.Height + 4f);
			return new RectangleF(at.X - size.Width / 2f, at.Y - size.Height / 2f, size.Width, size.Height);
		}

		private IVertex VertexAt(Point point)
		{
			using (Bitmap scratch = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(scratch))
			{
				// The last drawn vertex is on top, so it is hit first.
				return VisibleVertices().LastOrDefault(vertex => Bounds(vertex, graphics).Contains(point));
			}
		}

		private void Render(Graphics graphics)
		{
			System.Windows.Media.Color edgeColor = EdgeColor;
			using (Pen pen = new Pen(Color.FromArgb(edgeColor.A, edgeColor.R, edgeColor.G, edgeColor.B)))
			{
				foreach (IEdge edge in graph.Edges.Where(edge => LayoutMetadataUtil.IsVisible(edge)
					&& LayoutMetadataUtil.IsVisible(edge.Vertex1) && LayoutMetadataUtil.IsVisible(edge.Vertex2)))
				{
					graphics.DrawLine(pen, edge.Vertex1.Location, edge.Vertex2.Location);
				}
			}
			bool shadow = GraphDrawer.VertexDrawer.Effect == VertexEffect.DropShadow;
			Font font = GraphDrawer.VertexDrawer.Font;
			foreach (IVertex vertex in VisibleVertices())
			{
				Color color = vertex.GetValue(ReservedMetadataKeys.PerColor) is Color perColor ? perColor : Color.Black;
				RectangleF bounds = Bounds(vertex, graphics);
				using (Brush brush = new SolidBrush(color))
				{
					if (VertexShape == VertexShape.Image)
					{
						if (shadow)
						{
							graphics.FillEllipse(Brushes.Gray, bounds.X + 2f, bounds.Y + 2f, bounds.Width, bounds.Height);
						}
						graphics.FillEllipse(brush, bounds);
						continue;
					}
					if (shadow)
					{
						graphics.FillRectangle(Brushes.Gray, bounds.X + 2f, bounds.Y + 2f, bounds.Width, bounds.Height);
					}
					graphics.FillRectangle(Brushes.White, bounds);
					using (Pen border = new Pen(color))
					{
						graphics.DrawRectangle(border, bounds.X, bounds.Y, bounds.Width, bounds.Height);
					}
					graphics.DrawString(Label(vertex), font, brush, bounds.X + 3f, bounds.Y + 2f);
				}
			}
		}
	}
}
