/*
 * Turns infill lines and outline contours into ordered chains of printable segments. Both inputs
 * use integer coordinates scaled by ten million. Outside mode 7, the lines are clipped to pieces,
 * and each piece's two ends are matched to the contour segments they lie near, becoming nodes
 * sorted by distance along that contour. A walk then alternates between a clipped line and the
 * stretch of outline leading to the next unvisited node, so one chain can cover many lines. Mode 7
 * instead closes each input line into a loop of its own, and every result is divided back by the
 * scale, placed at height zero and tagged as invisible infill.
 */
using Clipping;
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using LongGeometry.Segments;
using LongGeometry;
using PolygonGeometry;
using Printing.Enums;
using Printing.Extrusion;
using PolygonSets;
using Melvidor.Data;

namespace InfillPlanning;

public class InfillGenerator
{
	/// <summary>
	/// Marks where one end of a clipped line lies on a contour. The index is the contour vertex
	/// that ends the touched segment. The distance is arc length measured from the contour's last
	/// vertex. Forward is true for the line's first point and false for its last.
	/// </summary>
	private class IntersectionNode
	{
		/// <summary>
		/// Set once the chain walk has reached or skipped this node; BuildChains only looks for
		/// unvisited nodes.
		/// </summary>
		private bool visited;

		private readonly ContourLoop loop;

		private readonly double distance;

		private readonly ContourEdge edge;

		private readonly bool forward;

		private readonly int index;

		private readonly LongPair point;

		public LongPair Point => point;

		public IntersectionNode(ContourLoop loop, double distance, ContourEdge edge, bool forward, int index, LongPair point)
		{
			this.loop = loop;
			this.distance = distance;
			this.edge = edge;
			this.forward = forward;
			this.point = point;
			this.index = index;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool IsVisited()
		{
			return visited;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetVisited(bool value)
		{
			visited = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal ContourLoop GetLoop()
		{
			return loop;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal double GetDistance()
		{
			return distance;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal ContourEdge GetEdge()
		{
			return edge;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsForward()
		{
			return forward;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetIndex()
		{
			return index;
		}
	}

	/// <summary>
	/// Holds one contour with the nodes lying on it. After GenerateInfill sorts them by distance,
	/// neighbours in the list are neighbours along the outline, which BuildChains relies on when it
	/// steps to the previous or following node.
	/// </summary>
	private class ContourLoop
	{
		private List<IntersectionNode> nodes;

		private Polygon2 contour;

		[System.Runtime.CompilerServices.SpecialName]
		internal List<IntersectionNode> GetNodes()
		{
			return nodes;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal void SetNodes(List<IntersectionNode> value)
		{
			nodes = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public Polygon2 GetContour()
		{
			return contour;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContour(Polygon2 value)
		{
			contour = value;
		}
	}

	/// <summary>
	/// Either a clipped line with its two end nodes, or a single stretch of outline built by
	/// BuildChains that has no end points or nodes of its own.
	/// </summary>
	private class ContourEdge
	{
		private readonly bool isSingle;

		private readonly LongPair firstPoint;

		private IntersectionNode startNode;

		private readonly LongPair lastPoint;

		private IntersectionNode endNode;

		private readonly Polygon2 path;

		/// <summary>
		/// Stops a line from being added twice when both of its end nodes are reached.
		/// </summary>
		private bool used;

		/// <summary>
		/// When false, ToSegments flips the path before emitting it. Connectors start true, and a
		/// line is set true only when it is entered at its first point.
		/// </summary>
		private bool reversed;

		public ContourEdge(LongPair firstPoint, LongPair lastPoint, Polygon2 path)
		{
			this.firstPoint = firstPoint;
			this.lastPoint = lastPoint;
			this.path = path;
			isSingle = false;
		}

		public ContourEdge(Polygon2 path)
		{
			this.path = path;
			SetReversed(true);
			isSingle = true;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsSingle()
		{
			return isSingle;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal LongPair GetFirstPoint()
		{
			return firstPoint;
		}

		internal IntersectionNode StartPoint
		{
			get
			{
				return startNode;
			}
			set
			{
				startNode = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal LongPair GetLastPoint()
		{
			return lastPoint;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal IntersectionNode GetEndNode()
		{
			return endNode;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal void SetEndNode(IntersectionNode value)
		{
			endNode = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal Polygon2 GetPathNode()
		{
			return path;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsUsed()
		{
			return used;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal void SetUsed(bool value)
		{
			used = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal bool IsReversed()
		{
			return reversed;
		}

		[System.Runtime.CompilerServices.SpecialName]
		internal void SetReversed(bool value)
		{
			reversed = value;
		}
	}

	public static List<List<PathSegment>> GenerateInfill(PolygonSet lines, PolygonSet contours, int mode)
	{
		// The tolerance of 0.001 units becomes 10000 at this scale and is squared to 1e8 before
		// BuildLoops compares segment distances with it.
		var scale = 10000000;
		var tolerance = 0.001 * scale;
		tolerance *= tolerance;
		if (contours == null || contours.Count == 0)
		{
			return new List<List<PathSegment>>();
		}
		List<List<Segment>> chains;
		if (mode != 7)
		{
			var clippedLines = ClipLines(lines, contours);
			var l = BuildLoops(contours, clippedLines, tolerance);
			l.ForEach(p =>
			{
				// Sorting by arc distance puts the nodes in the order they occur around the
				// contour.
				p.SetNodes(p.GetNodes().OrderBy(po => po.GetDistance()).ToList());
			});
			chains = ToSegments(BuildChains(l));
		}
		else
		{
			// Each line becomes a closed loop, joining consecutive points and then the last point
			// back to the first, so a single-point line yields one zero-length segment.
			chains = new List<List<Segment>>();
			for (var i = 0; i < lines.Count; i++)
			{
				var loopSegments = new List<Segment>();
				for (var j = 0; j < lines[i].Count - 1; j++)
				{
					loopSegments.Add(new Segment(lines[i][j], lines[i][j + 1]));
				}
				loopSegments.Add(new Segment(lines[i].Last(), lines[i].First()));
				chains.Add(loopSegments);
			}
		}
		return chains.Select(snake => snake.Select(s =>
		{
			// Dividing by scale returns to the input units, and z is always zero.
			var segment = new PathSegment(new Point3((double)s.StartPoint.First / scale, (double)s.StartPoint.Second / scale, 0.0), new Point3((double)s.EndPoint.First / scale, (double)s.EndPoint.Second / scale, 0.0), s.Role);
			segment.SetTool(ContourType.InvisibleInfill);
			return segment;
		}).ToList()).ToList();
	}

	private static List<List<Segment>> ToSegments(List<List<ContourEdge>> chains)
	{
		var segmentChains = new List<List<Segment>>();
		foreach (var chain in chains)
		{
			var segments = new List<Segment>();
			foreach (var edge in chain)
			{
				var path = edge.GetPathNode();
				// Connectors are never flipped here. A line entered through its end node is
				// flipped in place on its stored path so it runs from last point to first.
				if (!edge.IsReversed())
				{
					path.Reverse();
				}
				// Paths with fewer than two points add no segments, and a chain left empty is
				// dropped below.
				if (path.Count > 1)
				{
					for (var i = 0; i < path.Count - 1; i++)
					{
						var list4 = segments;
						var val = new Segment(path[i], path[i + 1]);
						// Outline stretches between lines get the connector role and clipped lines
						// the fill role; the role is carried into the print segment.
						val.Role = (!edge.IsSingle()) ? ExtrusionRole.Fill : ExtrusionRole.FillConnector;
						list4.Add(val);
					}
				}
			}
			if (segments.Any())
			{
				segmentChains.Add(segments);
			}
		}
		return segmentChains;
	}

	private static List<List<ContourEdge>> BuildChains(List<ContourLoop> loops)
	{
		var chains = new List<List<ContourEdge>>();
		while (loops.Any())
		{
			// Each pass starts a new chain at the first unvisited node of the first loop that
			// still has one, and the passes end when none remains.
			var loop = loops.FirstOrDefault(p => p.GetNodes().Any(pt => !pt.IsVisited()));
			if (loop == null)
			{
				break;
			}
			var chain = new List<ContourEdge>();
			var node = loop.GetNodes().First(pt => !pt.IsVisited());
			while (true)
			{
				IntersectionNode next;
				int direction = 0;
				// An unvisited current node occurs only at a chain's start and is taken as the
				// target itself with direction 0. Otherwise the previous node in the sorted list
				// is tried, then the following one, wrapping at both ends.
				if (!node.IsVisited())
				{
					next = node;
					direction = 0;
				}
				else
				{
					var nodeIndex = node.GetLoop().GetNodes().IndexOf(node);
					var previous = node.GetLoop().GetNodes()[(nodeIndex <= 0) ? (node.GetLoop().GetNodes().Count - 1) : (nodeIndex - 1)];
					var following = node.GetLoop().GetNodes()[(nodeIndex >= node.GetLoop().GetNodes().Count - 1) ? 0 : (nodeIndex + 1)];
					if (!previous.IsVisited())
					{
						next = previous;
						direction = -1;
					}
					else if (!following.IsVisited())
					{
						next = following;
						direction = 1;
					}
					else
					{
						next = null;
					}
				}
				if (next == null)
				{
					break;
				}
				// A target whose line is already in a chain is marked visited, and the search
				// repeats from the same current node.
				if (next.GetEdge().IsUsed())
				{
					next.SetVisited(true);
					continue;
				}
				// The connector runs from the current node along contour vertices to the target.
				// Forward, k starts at the node's index: going from index 3 to 5 adds vertices 3
				// and 4, then the target point. Backward, from 5 to 3, it adds vertices 4 and 3.
				// At a chain's start the two nodes coincide, so the connector is the same point
				// twice.
				var path = new Polygon2(0) { node.Point };
				var contour = node.GetLoop().GetContour();
				for (var k = (direction > 0) ? node.GetIndex() : Wrap(node.GetIndex() - 1, contour.Count); k != ((direction > 0) ? next.GetIndex() : Wrap(next.GetIndex() - 1, contour.Count)); k = Wrap(k + direction, contour.Count))
				{
					path.Add(contour[k]);
				}
				path.Add(next.Point);
				chain.Add(new ContourEdge(path));
				// The line is followed away from the node it was entered by, and the walk resumes
				// from the node at its other end. A line whose other end matched no contour ends
				// the chain.
				next.GetEdge().SetReversed(next.IsForward());
				chain.Add(next.GetEdge());
				next.GetEdge().SetUsed(true);
				next.SetVisited(true);
				node = (next.IsForward() ? next.GetEdge().GetEndNode() : next.GetEdge().StartPoint);
				if (node == null)
				{
					break;
				}
				node.SetVisited(true);
			}
			if (chain.Any())
			{
				chains.Add(chain);
			}
		}
		return chains;
	}

	/// <summary>
	/// Contours with fewer than three points give no loop. Segments run from the previous vertex to
	/// vertex i, starting with the closing one from the last vertex. Any clipped edge end within
	/// tolerance of a segment becomes a node whose distance is the arc walked so far plus its
	/// distance from the segment's start.
	/// </summary>
	private static List<ContourLoop> BuildLoops(PolygonSet contours, List<ContourEdge> edges, double tolerance)
	{
		var loops = new List<ContourLoop>();
		foreach (var contour in contours)
		{
			var loop = new ContourLoop();
			var nodes = new List<IntersectionNode>();
			var arcLength = 0.0;
			if (contour.Count >= 3)
			{
				var previousPoint = contour.Last();
				for (var i = 0; i < contour.Count; i++)
				{
					var currentPoint = contour[i];
					var val = new Segment(previousPoint, currentPoint);
					foreach (var edge in edges)
					{
						if (val.DistanceToPoint(edge.GetFirstPoint()) < tolerance)
						{
							edge.StartPoint = new IntersectionNode(loop, arcLength + PolygonExtensions.DistanceTo(previousPoint, edge.GetFirstPoint()), edge, true, i, edge.GetFirstPoint());
							nodes.Add(edge.StartPoint);
						}
						if (val.DistanceToPoint(edge.GetLastPoint()) < tolerance)
						{
							edge.SetEndNode(new IntersectionNode(loop, arcLength + PolygonExtensions.DistanceTo(previousPoint, edge.GetLastPoint()), edge, false, i, edge.GetLastPoint()));
							nodes.Add(edge.GetEndNode());
						}
					}
					previousPoint = currentPoint;
					arcLength += val.Length();
				}
				loop.SetNodes(nodes);
				loop.SetContour(contour);
				loops.Add(loop);
			}
		}
		return loops;
	}

	private static List<ContourEdge> ClipLines(PolygonSet lines, PolygonSet contours)
	{
		// Lines and contours go to the builder as subject and clip for a NonZero union. The pieces
		// read back from the second output set become edges, and the first output set is not kept.
		var emptyPolygon = new PolygonSet(0);
		var builder = new PathBuilder();
		builder.AddSubject(lines);
		builder.AddClip(contours);
		builder.Execute(Clipper2Lib.ClipType.Union, new PolygonSet(0), emptyPolygon, Clipper2Lib.FillRule.NonZero);
		var list = new List<ContourEdge>();
		foreach (var item in emptyPolygon)
		{
			if (item != null && item.Any())
			{
				var startPoint = item.First();
				var endPoint = item.Last();
				list.Add(new ContourEdge(startPoint, endPoint, item));
			}
		}
		return list;
	}

	/// <summary>
	/// Brings an index back into range by adding or subtracting count once, which covers the single
	/// steps used here; for example, Wrap(-1, 6) is 5 and Wrap(6, 6) is 0.
	/// </summary>
	private static int Wrap(int value, int count)
	{
		if (value < 0)
		{
			return value + count;
		}
		if (value >= count)
		{
			return value - count;
		}
		return value;
	}
}
