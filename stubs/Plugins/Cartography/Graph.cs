// Stand-in for the A* path-finding library's Cartography types (Point3D, Node, Arc, Graph, AStar): a
// directed graph of nodes joined by weighted arcs, and a search for the cheapest path. A node keeps only
// the coordinate the scripts read (x); the search goes by arc weights alone.
using System.Collections.Generic;

namespace Cartography
{
	public class Point3D
	{
		internal Point3D(double x)
		{
			X = x;
		}

		public double X { get; private set; }
	}

	public class Node
	{
		internal readonly List<Arc> outgoing = new List<Arc>();

		internal Node(double x)
		{
			Position = new Point3D(x);
		}

		public Point3D Position { get; private set; }

		public double X
		{
			get { return Position.X; }
		}
	}

	public class Arc
	{
		public Arc(Node start, Node end, float weight)
		{
			StartNode = start;
			EndNode = end;
			Weight = weight;
		}

		public Node StartNode { get; private set; }
		public Node EndNode { get; private set; }

		/// <summary>The cost of going along the arc.</summary>
		public float Weight { get; private set; }
	}

	public class Graph
	{
		/// <summary>A new node; it joins the graph through the arcs added to and from it.</summary>
		public Node AddNode(float x, float y, float z)
		{
			return new Node(x);
		}

		/// <summary>Adds a one-way arc from start to end.</summary>
		public Arc AddArc(Node start, Node end, float weight)
		{
			Arc arc = new Arc(start, end, weight);
			start.outgoing.Add(arc);
			return arc;
		}
	}

	/// <summary>
	/// Finds the path of least total arc weight (Dijkstra's order: no distance estimate is added, so
	/// the result is the cheapest whatever the node positions are).
	/// </summary>
	public class AStar
	{
		private Arc[] _path;

		/// <summary>A search over the graph's arcs, which it reaches from the start node of each search.</summary>
		public AStar(Graph graph)
		{
		}

		/// <summary>The arcs of the last path found, first to last; null when the last search failed.</summary>
		public Arc[] PathByArcs
		{
			get { return _path; }
		}

		public bool SearchPath(Node start, Node end)
		{
			_path = null;
			Dictionary<Node, double> cost = new Dictionary<Node, double>();
			Dictionary<Node, Arc> via = new Dictionary<Node, Arc>();
			HashSet<Node> closed = new HashSet<Node>();
			List<Node> open = new List<Node>();
			cost[start] = 0;
			open.Add(start);
			while (open.Count > 0)
			{
				Node best = open[0];
				foreach (Node n in open)
				{
					if (cost[n] < cost[best])
					{
						best = n;
					}
				}
				if (best == end)
				{
					List<Arc> arcs = new List<Arc>();
					for (Node n = end; n != start; n = via[n].StartNode)
					{
						arcs.Add(via[n]);
					}
					arcs.Reverse();
					_path = arcs.ToArray();
					return true;
				}
				open.Remove(best);
				closed.Add(best);
				foreach (Arc arc in best.outgoing)
				{
					Node next = arc.EndNode;
					if (closed.Contains(next))
					{
						continue;
					}
					double c = cost[best] + arc.Weight;
					double old;
					if (!cost.TryGetValue(next, out old) || c < old)
					{
						cost[next] = c;
						via[next] = arc;
						if (!open.Contains(next))
						{
							open.Add(next);
						}
					}
				}
			}
			return false;
		}
	}
}
