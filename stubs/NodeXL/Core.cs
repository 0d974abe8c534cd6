// Stand-in for the graph library's model (no registry serves it): written from this repository's
// calls, not from the library's published source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Smrf.NodeXL.Core
{
	public enum GraphDirectedness { Undirected, Directed }

	public enum VisibilityKeyValue { Visible, Filtered }

	/// <summary>Metadata keys the control reads when it lays out and draws.</summary>
	public static class ReservedMetadataKeys
	{
		/// <summary>Vertex text drawn as its label (string).</summary>
		public const string PerVertexLabel = "~PerVertexLabel";

		/// <summary>Vertex or edge visibility (VisibilityKeyValue); Filtered items are neither drawn nor laid out.</summary>
		public const string Visibility = "~Visibility";

		/// <summary>Vertex tooltip text (string).</summary>
		public const string PerVertexToolTip = "~PerVertexToolTip";

		/// <summary>Vertex colour (System.Drawing.Color).</summary>
		public const string PerColor = "~PerColor";

		/// <summary>Graph-level IVertex[]: the next layout places only these vertices.</summary>
		public const string LayOutTheseVerticesOnly = "~LayOutTheseVerticesOnly";
	}

	/// <summary>Key/value metadata and a Tag, shared by graphs, vertices and edges.</summary>
	public interface IMetadataProvider
	{
		object Tag { get; set; }

		void SetValue(string key, object value);

		object GetValue(string key);

		bool TryGetValue(string key, out object value);
	}

	public interface IGraph : IMetadataProvider
	{
		IVertexCollection Vertices { get; }

		IEdgeCollection Edges { get; }
	}

	public interface IVertex : IMetadataProvider
	{
		string Name { get; set; }

		/// <summary>Where the last layout placed the vertex, in the control's pixels.</summary>
		PointF Location { get; set; }

		/// <summary>Distinct neighbours, whatever the edge direction.</summary>
		ICollection<IVertex> AdjacentVertices { get; }

		/// <summary>Edges in and out.</summary>
		ICollection<IEdge> IncidentEdges { get; }
	}

	public interface IEdge : IMetadataProvider
	{
		IVertex Vertex1 { get; }

		IVertex Vertex2 { get; }
	}

	public interface IVertexCollection : IEnumerable<IVertex>
	{
		int Count { get; }

		IVertex Add(IVertex vertex);

		/// <summary>Removes the vertex and every edge incident to it.</summary>
		bool Remove(IVertex vertex);
	}

	public interface IEdgeCollection : IEnumerable<IEdge>
	{
		int Count { get; }

		/// <summary>Adds an edge between two vertices of the graph; parallel edges are allowed.</summary>
		IEdge Add(IVertex vertex1, IVertex vertex2);

		bool Remove(IEdge edge);
	}

	public abstract class MetadataProviderBase : IMetadataProvider
	{
		private Dictionary<string, object> values;

		public object Tag { get; set; }

		public void SetValue(string key, object value)
		{
			(values ?? (values = new Dictionary<string, object>(StringComparer.Ordinal)))[key] = value;
		}

		public object GetValue(string key) => TryGetValue(key, out object value) ? value : null;

		public bool TryGetValue(string key, out object value)
		{
			value = null;
			return values != null && values.TryGetValue(key, out value);
		}

		internal void RemoveKey(string key)
		{
			values?.Remove(key);
		}
	}

	public class Graph : MetadataProviderBase, IGraph
	{
		public Graph(GraphDirectedness directedness)
		{
			Vertices = new VertexCollection(this);
			Edges = new EdgeCollection(this);
		}

		public IVertexCollection Vertices { get; }

		public IEdgeCollection Edges { get; }
	}

	public class Vertex : MetadataProviderBase, IVertex
	{
		internal readonly List<IEdge> Incident = new List<IEdge>();

		internal IGraph ParentGraph;

		public string Name { get; set; }

		public PointF Location { get; set; }

		public ICollection<IVertex> AdjacentVertices => Incident
			.Select(edge => edge.Vertex1 == this ? edge.Vertex2 : edge.Vertex1)
			.Distinct()
			.ToList();

		public ICollection<IEdge> IncidentEdges => Incident.ToList();
	}

	internal sealed class Edge : MetadataProviderBase, IEdge
	{
		public Edge(IVertex vertex1, IVertex vertex2)
		{
			Vertex1 = vertex1;
			Vertex2 = vertex2;
		}

		public IVertex Vertex1 { get; }

		public IVertex Vertex2 { get; }
	}

	internal sealed class VertexCollection : IVertexCollection
	{
		private readonly Graph graph;
		private readonly List<IVertex> items = new List<IVertex>();

		public VertexCollection(Graph graph)
		{
			this.graph = graph;
		}

		public int Count => items.Count;

		public IVertex Add(IVertex vertex)
		{
			Vertex own = AsOwn(vertex);
			if (own.ParentGraph != null)
			{
				throw new ArgumentException("The vertex already belongs to a graph.", nameof(vertex));
			}
			own.ParentGraph = graph;
			items.Add(vertex);
			return vertex;
		}

		public bool Remove(IVertex vertex)
		{
			Vertex own = AsOwn(vertex);
			if (own.ParentGraph != graph || !items.Remove(vertex))
			{
				return false;
			}
			foreach (IEdge edge in own.Incident.ToList())
			{
				graph.Edges.Remove(edge);
			}
			own.ParentGraph = null;
			return true;
		}

		public IEnumerator<IVertex> GetEnumerator() => items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		internal static Vertex AsOwn(IVertex vertex)
		{
			if (vertex == null)
			{
				throw new ArgumentNullException(nameof(vertex));
			}
			return vertex as Vertex ?? throw new ArgumentException("Only Vertex instances can be added.", nameof(vertex));
		}
	}

	internal sealed class EdgeCollection : IEdgeCollection
	{
		private readonly Graph graph;
		private readonly List<IEdge> items = new List<IEdge>();

		public EdgeCollection(Graph graph)
		{
			this.graph = graph;
		}

		public int Count => items.Count;

		public IEdge Add(IVertex vertex1, IVertex vertex2)
		{
			Vertex own1 = VertexCollection.AsOwn(vertex1);
			Vertex own2 = VertexCollection.AsOwn(vertex2);
			if (own1.ParentGraph != graph || own2.ParentGraph != graph)
			{
				throw new ArgumentException("Both vertices must belong to this graph.");
			}
			Edge edge = new Edge(vertex1, vertex2);
			items.Add(edge);
			own1.Incident.Add(edge);
			if (own2 != own1)
			{
				own2.Incident.Add(edge);
			}
			return edge;
		}

		public bool Remove(IEdge edge)
		{
			if (edge == null || !items.Remove(edge))
			{
				return false;
			}
			((Vertex)edge.Vertex1).Incident.Remove(edge);
			((Vertex)edge.Vertex2).Incident.Remove(edge);
			return true;
		}

		public IEnumerator<IEdge> GetEnumerator() => items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class VertexEventArgs : EventArgs
	{
		public VertexEventArgs(IVertex vertex)
		{
			Vertex = vertex;
		}

		public IVertex Vertex { get; }
	}
}
