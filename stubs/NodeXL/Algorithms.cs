// Stand-in for the graph library's algorithms (no registry serves it): written from this
// repository's calls, not from the library's published source.
using System.Collections.Generic;
using System.Linq;
using Smrf.NodeXL.Core;

namespace Smrf.NodeXL.Algorithms
{
	public class ConnectedComponentCalculator
	{
		/// <summary>
		/// The graph's connected components with edge direction ignored (the tools group numbers that
		/// share call records, and each record adds its edge one way only): every vertex is in exactly
		/// one list. Lists are sorted by ascending size when sortAscending is true, else descending;
		/// equal sizes keep the order in which their first vertex was added.
		/// </summary>
		public IList<LinkedList<IVertex>> CalculateStronglyConnectedComponents(IGraph graph, bool sortAscending)
		{
			List<LinkedList<IVertex>> components = new List<LinkedList<IVertex>>();
			HashSet<IVertex> seen = new HashSet<IVertex>();
			foreach (IVertex root in graph.Vertices)
			{
				if (!seen.Add(root))
				{
					continue;
				}
				LinkedList<IVertex> component = new LinkedList<IVertex>();
				Queue<IVertex> queue = new Queue<IVertex>();
				queue.Enqueue(root);
				while (queue.Count > 0)
				{
					IVertex current = queue.Dequeue();
					component.AddLast(current);
					foreach (IVertex next in current.AdjacentVertices.Where(seen.Add))
					{
						queue.Enqueue(next);
					}
				}
				components.Add(component);
			}
			return (sortAscending
				? components.OrderBy(component => component.Count)
				: components.OrderByDescending(component => component.Count)).ToList();
		}
	}
}
