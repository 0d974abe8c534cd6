// Stand-in for the graph library's layouts (no registry serves it): simple geometric placements written
// from this repository's calls, not from the library's published source.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Smrf.NodeXL.Core;

namespace Smrf.NodeXL.Layouts
{
	public interface ILayout
	{
		/// <summary>Sets Location on the vertices to lay out, inside the rectangle.</summary>
		void LayOutGraph(IGraph graph, RectangleF bounds);
	}

	public static class LayoutMetadataUtil
	{
		internal const string LaidOutKey = "~LaidOut";

		/// <summary>Makes the next draw lay the graph out again.</summary>
		public static void MarkGraphAsNotLaidOut(IGraph graph)
		{
			(graph as MetadataProviderBase)?.RemoveKey(LaidOutKey);
		}

		internal static bool IsVisible(IMetadataProvider item) =>
			!(item.GetValue(ReservedMetadataKeys.Visibility) is VisibilityKeyValue visibility) || visibility != VisibilityKeyValue.Filtered;
	}

	/// <summary>
	/// Picks the vertices to place: those listed under LayOutTheseVerticesOnly when the graph has
	/// that key, else every visible vertex; Filtered ones are never placed.
	/// </summary>
	public abstract class LayoutBase : ILayout
	{
		public void LayOutGraph(IGraph graph, RectangleF bounds)
		{
			IEnumerable<IVertex> candidates = graph.GetValue(ReservedMetadataKeys.LayOutTheseVerticesOnly) is IEnumerable<IVertex> only
				? only
				: graph.Vertices;
			List<IVertex> vertices = candidates.Where(LayoutMetadataUtil.IsVisible).Distinct().ToList();
			if (vertices.Count > 0)
			{
				LayOut(vertices, bounds);
			}
		}

		protected abstract void LayOut(IList<IVertex> vertices, RectangleF bounds);

		protected static PointF Center(RectangleF bounds) => new PointF(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f);

		/// <summary>The distinct neighbours of each vertex among the vertices being placed, through visible edges.</summary>
		protected static Dictionary<IVertex, List<IVertex>> Neighbours(IList<IVertex> vertices)
		{
			HashSet<IVertex> placed = new HashSet<IVertex>(vertices);
			return vertices.ToDictionary(vertex => vertex, vertex => vertex.IncidentEdges
				.Where(LayoutMetadataUtil.IsVisible)
				.Select(edge => edge.Vertex1 == vertex ? edge.Vertex2 : edge.Vertex1)
				.Where(other => other != vertex && placed.Contains(other))
				.Distinct()
				.ToList());
		}
	}

	public class CircleLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			Place(vertices, bounds);
		}

		internal static void Place(IList<IVertex> vertices, RectangleF bounds)
		{
			PointF center = Center(bounds);
			float radius = vertices.Count == 1 ? 0f : Math.Min(bounds.Width, bounds.Height) / 2f;
			for (int i = 0; i < vertices.Count; i++)
			{
				double angle = 2 * Math.PI * i / vertices.Count;
				vertices[i].Location = new PointF(center.X + radius * (float)Math.Cos(angle), center.Y + radius * (float)Math.Sin(angle));
			}
		}
	}

	public class GridLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			int columns = (int)Math.Ceiling(Math.Sqrt(vertices.Count));
			int rows = (vertices.Count + columns - 1) / columns;
			for (int i = 0; i < vertices.Count; i++)
			{
				vertices[i].Location = new PointF(
					bounds.X + bounds.Width * (i % columns + 0.5f) / columns,
					bounds.Y + bounds.Height * (i / columns + 0.5f) / rows);
			}
		}
	}

	/// <summary>Sunflower spiral: the n-th vertex at angle n times the golden angle, radius growing with its square root.</summary>
	public class SpiralLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			PointF center = Center(bounds);
			float maxRadius = Math.Min(bounds.Width, bounds.Height) / 2f;
			double golden = Math.PI * (3 - Math.Sqrt(5));
			for (int i = 0; i < vertices.Count; i++)
			{
				float radius = maxRadius * (float)Math.Sqrt((i + 0.5) / vertices.Count);
				vertices[i].Location = new PointF(center.X + radius * (float)Math.Cos(i * golden), center.Y + radius * (float)Math.Sin(i * golden));
			}
		}
	}

	/// <summary>Vertices evenly spaced left to right on one period of a sine wave.</summary>
	public class SinusoidHorizontalLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			for (int i = 0; i < vertices.Count; i++)
			{
				float t = (i + 0.5f) / vertices.Count;
				vertices[i].Location = new PointF(bounds.X + t * bounds.Width, bounds.Y + bounds.Height * (0.5f - 0.5f * (float)Math.Sin(2 * Math.PI * t)));
			}
		}
	}

	/// <summary>Vertices evenly spaced top to bottom on one period of a sine wave.</summary>
	public class SinusoidVerticalLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			for (int i = 0; i < vertices.Count; i++)
			{
				float t = (i + 0.5f) / vertices.Count;
				vertices[i].Location = new PointF(bounds.X + bounds.Width * (0.5f + 0.5f * (float)Math.Sin(2 * Math.PI * t)), bounds.Y + t * bounds.Height);
			}
		}
	}

	/// <summary>
	/// Layered columns: each connected part is walked breadth-first from its first vertex, a vertex's
	/// column is its distance from there, and the vertices of a column are spread top to bottom.
	/// </summary>
	public class SugiyamaLayout : LayoutBase
	{
		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			Dictionary<IVertex, List<IVertex>> neighbours = Neighbours(vertices);
			Dictionary<IVertex, int> layer = new Dictionary<IVertex, int>();
			foreach (IVertex root in vertices)
			{
				if (layer.ContainsKey(root))
				{
					continue;
				}
				layer[root] = 0;
				Queue<IVertex> queue = new Queue<IVertex>();
				queue.Enqueue(root);
				while (queue.Count > 0)
				{
					IVertex current = queue.Dequeue();
					foreach (IVertex next in neighbours[current].Where(next => !layer.ContainsKey(next)))
					{
						layer[next] = layer[current] + 1;
						queue.Enqueue(next);
					}
				}
			}
			List<List<IVertex>> columns = vertices.GroupBy(vertex => layer[vertex]).OrderBy(group => group.Key).Select(group => group.ToList()).ToList();
			for (int c = 0; c < columns.Count; c++)
			{
				for (int r = 0; r < columns[c].Count; r++)
				{
					columns[c][r].Location = new PointF(
						bounds.X + bounds.Width * (c + 0.5f) / columns.Count,
						bounds.Y + bounds.Height * (r + 0.5f) / columns[c].Count);
				}
			}
		}
	}

	/// <summary>
	/// A basic force-directed pass: starts from the circle, then neighbours attract, all pairs
	/// repel and the centre pulls weakly, for a fixed number of cooling steps, inside the rectangle.
	/// </summary>
	public class FruchtermanReingoldLayout : LayoutBase
	{
		private const int Iterations = 100;

		protected override void LayOut(IList<IVertex> vertices, RectangleF bounds)
		{
			CircleLayout.Place(vertices, bounds);
			if (vertices.Count < 2)
			{
				return;
			}
			Dictionary<IVertex, List<IVertex>> neighbours = Neighbours(vertices);
			double k = 0.4 * Math.Sqrt(Math.Max(1f, bounds.Width * bounds.Height) / vertices.Count);
			PointF center = Center(bounds);
			double temperature = Math.Max(bounds.Width, bounds.Height) / 10.0;
			int n = vertices.Count;
			double[] x = vertices.Select(v => (double)v.Location.X).ToArray();
			double[] y = vertices.Select(v => (double)v.Location.Y).ToArray();
			Dictionary<IVertex, int> index = Enumerable.Range(0, n).ToDictionary(i => vertices[i]);
			for (int step = 0; step < Iterations; step++)
			{
				double[] dx = new double[n];
				double[] dy = new double[n];
				for (int i = 0; i < n; i++)
				{
					for (int j = i + 1; j < n; j++)
					{
						double ox = x[i] - x[j], oy = y[i] - y[j];
						double distance = Math.Max(0.01, Math.Sqrt(ox * ox + oy * oy));
						double force = k * k / distance;
						dx[i] += ox / distance * force;
						dy[i] += oy / distance * force;
						dx[j] -= ox / distance * force;
						dy[j] -= oy / distance * force;
					}
				}
				for (int i = 0; i < n; i++)
				{
					foreach (int j in neighbours[vertices[i]].Select(other => index[other]))
					{
						double ox = x[i] - x[j], oy = y[i] - y[j];
						double distance = Math.Max(0.01, Math.Sqrt(ox * ox + oy * oy));
						double force = distance * distance / k;
						dx[i] -= ox / distance * force;
						dy[i] -= oy / distance * force;
					}
				}
				for (int i = 0; i < n; i++)
				{
					// A weak pull to the centre keeps unconnected parts from being pushed to the edges.
					dx[i] -= (x[i] - center.X) * 0.5;
					dy[i] -= (y[i] - center.Y) * 0.5;
					double length = Math.Max(0.01, Math.Sqrt(dx[i] * dx[i] + dy[i] * dy[i]));
					x[i] = Math.Min(bounds.Right, Math.Max(bounds.Left, x[i] + dx[i] / length * Math.Min(length, temperature)));
					y[i] = Math.Min(bounds.Bottom, Math.Max(bounds.Top, y[i] + dy[i] / length * Math.Min(length, temperature)));
				}
				temperature *= 0.95;
			}
			for (int i = 0; i < n; i++)
			{
				vertices[i].Location = new PointF((float)x[i], (float)y[i]);
			}
		}
	}

	/// <summary>Reuses the force-directed pass.</summary>
	public class HarelKorenFastMultiscaleLayout : FruchtermanReingoldLayout
	{
	}
}
