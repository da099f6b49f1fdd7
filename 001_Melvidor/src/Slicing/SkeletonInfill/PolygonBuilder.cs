using System;
using System.Collections.Generic;
using System.Linq;
using App.Models;
using Geometry.WeightedSegments;
using Geometry.Vectors;
using NetTopologySuite.Algorithm.Locate;
using NetTopologySuite.Geometries;
using NetTopologySuite.Operation.Distance;
using DelaunayTriangulationBuilder = NetTopologySuite.Triangulate.DelaunayTriangulationBuilder;
using NetTopologySuite.Triangulate.QuadEdge;
using Timeline;

namespace Slicing.SkeletonInfill
{
	/// <summary>
	/// Builds the Voronoi skeleton (medial axis) of a polygon with holes, which the snakes walk.
	/// The outline is sampled densely; the Voronoi vertices of the samples that lie inside the
	/// polygon become points whose Time is their distance to the outline (half the local width),
	/// joined by the Voronoi edges between them. Each outline corner is a point with Time 0: a
	/// convex corner is joined to the skeleton along its bisector, a reflex one by the two edges
	/// of its own Voronoi cell, and is locked. Only the part no wider than the spacing is built.
	/// </summary>
	public class PolygonBuilder
	{
		private readonly double spacing;

		public PolygonBuilder(double spacing)
		{
			this.spacing = spacing;
		}

		/// <summary>
		/// Every edge is stored twice, once each way, the two linked through Next; a point's
		/// Entries are the edges that start at it. Throws InvalidOperationException when the
		/// triangulation fails, as it may on degenerate outlines.
		/// </summary>
		public ItemBatch Build(List<List<Vector2D>> polygon)
		{
			var maxRadius = spacing / 2.0;
			var step = spacing / 10.0;

			// Outline samples: every corner, and points between corners at most one step apart.
			var sites = new List<Vector2D>();
			var siteIndex = new Dictionary<Vector2D, int>();
			// A corner's sample with the samples before and after it on its outline.
			var corners = new List<Tuple<int, int, int>>();

			foreach (var ring in polygon)
			{
				var ringSites = new List<int>();
				var ringCorners = new List<int>();

				for (var i = 0; i < ring.Count; i++)
				{
					var a = ring[i];
					var b = ring[(i + 1) % ring.Count];
					var count = Math.Max(1, (int)Math.Ceiling(a.DistanceTo(b) / step));

					for (var k = 0; k < count; k++)
					{
						var point = k == 0 ? a : a + (b - a) * (k / (double)count);

						if (!siteIndex.TryGetValue(point, out var site))
						{
							site = sites.Count;
							sites.Add(point);
							siteIndex.Add(point, site);
						}

						// Repeated vertices give one sample.
						if (ringSites.Count == 0 || ringSites[ringSites.Count - 1] != site)
						{
							ringSites.Add(site);
						}

						if (k == 0)
						{
							ringCorners.Add(ringSites.Count - 1);
						}
					}
				}

				foreach (var c in ringCorners.Distinct())
				{
					corners.Add(Tuple.Create(ringSites[c], ringSites[(c + ringSites.Count - 1) % ringSites.Count], ringSites[(c + 1) % ringSites.Count]));
				}
			}

			// The outlines for the inside test (even-odd over all of them, so holes are outside) and
			// for the distance to the outline.
			var factory = new GeometryFactory();
			var rings = polygon.Where(r => r.Count >= 3).Select(r => factory.CreateLinearRing(r.Append(r[0]).Select(p => new Coordinate(p.X, p.Y)).ToArray())).ToArray();
			var area = new IndexedPointInAreaLocator(factory.CreateMultiPolygon(rings.Select(r => factory.CreatePolygon(r)).ToArray()));
			var outline = new IndexedFacetDistance(factory.CreateMultiLineString(rings));
			bool IsInside(Vector2D p) => area.Locate(new Coordinate(p.X, p.Y)) == Location.Interior;

			IList<Coordinate[]> triangles;

			try
			{
				var builder = new DelaunayTriangulationBuilder();
				builder.SetSites(sites.Select(p => new Coordinate(p.X, p.Y)).ToList());
				triangles = builder.GetSubdivision().GetTriangleCoordinates(false);
			}
			catch (LocateFailureException ex)
			{
				throw new InvalidOperationException(ex.Message, ex);
			}

			// Voronoi vertices: circumcentres of the triangles inside the polygon, the circumradius
			// being the distance to the nearest samples. Each triangle side (a pair of samples) keeps
			// the vertices on both its sides; the Voronoi edge between them crosses it.
			var nodes = new List<Vector2D>();
			var radii = new List<double>();
			var sides = new Dictionary<long, List<int>>();

			foreach (var triangle in triangles)
			{
				var a = siteIndex[new Vector2D(triangle[0].X, triangle[0].Y)];
				var b = siteIndex[new Vector2D(triangle[1].X, triangle[1].Y)];
				var c = siteIndex[new Vector2D(triangle[2].X, triangle[2].Y)];

				if (!Circumcircle(sites[a], sites[b], sites[c], out var centre, out var radius) || radius > maxRadius)
				{
					continue;
				}

				var centroid = (sites[a] + sites[b] + sites[c]) * (1.0 / 3.0);

				if (!IsInside(centre) || !IsInside(centroid))
				{
					continue;
				}

				foreach (var side in new[] { SideKey(a, b), SideKey(b, c), SideKey(c, a) })
				{
					if (!sides.TryGetValue(side, out var list))
					{
						sides.Add(side, list = new List<int>());
					}

					list.Add(nodes.Count);
				}

				nodes.Add(centre);
				radii.Add(radius);
			}

			// Samples on one circle give the same vertex several times: those are merged.
			var parent = Enumerable.Range(0, nodes.Count).ToList();

			int Find(int n)
			{
				while (parent[n] != n)
				{
					n = parent[n] = parent[parent[n]];
				}

				return n;
			}

			foreach (var pair in sides.Values.Where(v => v.Count == 2))
			{
				if (nodes[pair[0]].DistanceTo(nodes[pair[1]]) < step * 1e-6)
				{
					parent[Find(pair[1])] = Find(pair[0]);
				}
			}

			var links = nodes.Select(_ => new HashSet<int>()).ToList();

			void Link(int u, int v)
			{
				if (u != v)
				{
					links[u].Add(v);
					links[v].Add(u);
				}
			}

			foreach (var pair in sides.Values.Where(v => v.Count == 2))
			{
				Link(Find(pair[0]), Find(pair[1]));
			}

			int NodeBeside(int s1, int s2)
			{
				return sides.TryGetValue(SideKey(s1, s2), out var list) ? Find(list[0]) : -1;
			}

			var locked = new HashSet<int>();

			foreach (var corner in corners)
			{
				// The vertices inside the polygon next to the corner's two outline edges: one
				// triangle holds both at a convex corner, two hold them at a reflex one.
				var before = NodeBeside(corner.Item2, corner.Item1);
				var after = NodeBeside(corner.Item1, corner.Item3);

				if (before < 0 && after < 0)
				{
					continue;
				}

				var node = nodes.Count;
				nodes.Add(sites[corner.Item1]);
				radii.Add(0.0);
				parent.Add(node);
				links.Add(new HashSet<int>());

				if (before != after)
				{
					locked.Add(node);
				}

				if (before >= 0)
				{
					Link(node, before);
				}

				if (after >= 0)
				{
					Link(node, after);
				}
			}

			var edges = SimplifyChains(nodes, radii, links, step / 4.0);

			var points = new TimedPoint[nodes.Count];
			var segments = new List<Segment>();

			TimedPoint PointAt(int n)
			{
				// A kept vertex carries its exact distance to the outline.
				return points[n] ??= new TimedPoint(nodes[n], radii[n] > 0.0 ? outline.Distance(factory.CreatePoint(new Coordinate(nodes[n].X, nodes[n].Y))) : 0.0) { IsLocked = locked.Contains(n), Entries = new List<Segment>() };
			}

			foreach (var edge in edges)
			{
				var start = PointAt(edge.Item1);
				var end = PointAt(edge.Item2);
				var weight = start.Point.DistanceTo(end.Point);
				var forward = new Segment(start, end, weight);
				var backward = new Segment(end, start, weight);
				forward.Next = backward;
				backward.Next = forward;
				start.Entries.Add(forward);
				end.Entries.Add(backward);
				segments.Add(forward);
				segments.Add(backward);
			}

			return new ItemBatch(points.Where(p => p != null).ToList(), segments);
		}

		/// <summary>
		/// Runs of vertices with two neighbours each are cut down to the vertices needed to keep
		/// the run within the tolerance, in place and in Time, so straight stretches of the
		/// skeleton become single edges as in an exact medial axis.
		/// </summary>
		private static List<Tuple<int, int>> SimplifyChains(List<Vector2D> nodes, List<double> radii, List<HashSet<int>> links, double tolerance)
		{
			var edges = new List<Tuple<int, int>>();
			var walked = new HashSet<long>();
			var visited = new bool[nodes.Count];
			bool IsEnd(int n) => links[n].Count != 2 || radii[n] == 0.0;

			void Walk(int start)
			{
				foreach (var first in links[start].ToList())
				{
					if (walked.Contains(SideKey(start, first)))
					{
						continue;
					}

					var chain = new List<int> { start, first };

					while (!IsEnd(chain[chain.Count - 1]) && chain[chain.Count - 1] != start)
					{
						var current = chain[chain.Count - 1];
						visited[current] = true;
						chain.Add(links[current].First(n => n != chain[chain.Count - 2]));
					}

					walked.Add(SideKey(start, first));
					walked.Add(SideKey(chain[chain.Count - 2], chain[chain.Count - 1]));

					var kept = new List<int> { 0, chain.Count - 1 };
					Reduce(chain, kept);

					for (var i = 1; i < kept.Count; i++)
					{
						if (chain[kept[i - 1]] != chain[kept[i]])
						{
							edges.Add(Tuple.Create(chain[kept[i - 1]], chain[kept[i]]));
						}
					}
				}
			}

			// Douglas-Peucker over the run, in place and in Time; adds the positions kept to kept.
			void Reduce(List<int> chain, List<int> kept)
			{
				var spans = new Stack<Tuple<int, int>>();
				spans.Push(Tuple.Create(0, chain.Count - 1));

				while (spans.Count > 0)
				{
					var (from, to) = spans.Pop();
					var worst = -1;
					var worstError = tolerance;

					for (var i = from + 1; i < to; i++)
					{
						var error = Deviation(nodes[chain[from]], radii[chain[from]], nodes[chain[to]], radii[chain[to]], nodes[chain[i]], radii[chain[i]]);

						if (error > worstError)
						{
							worst = i;
							worstError = error;
						}
					}

					if (worst >= 0)
					{
						kept.Add(worst);
						spans.Push(Tuple.Create(from, worst));
						spans.Push(Tuple.Create(worst, to));
					}
				}

				kept.Sort();
			}

			for (var n = 0; n < nodes.Count; n++)
			{
				if (IsEnd(n) && links[n].Count > 0)
				{
					Walk(n);
				}
			}

			// Closed loops with no branch start anywhere.
			for (var n = 0; n < nodes.Count; n++)
			{
				if (!visited[n] && links[n].Count == 2 && !walked.Contains(SideKey(n, links[n].First())))
				{
					Walk(n);
				}
			}

			return edges;
		}

		/// <summary>
		/// How far p, with Time r, strays from the edge a-b whose Time runs from ra to rb.
		/// </summary>
		private static double Deviation(Vector2D a, double ra, Vector2D b, double rb, Vector2D p, double r)
		{
			var ab = b - a;
			var lengthSquared = ab.Dot(ab);
			var t = lengthSquared > 0.0 ? Math.Max(0.0, Math.Min(1.0, (p - a).Dot(ab) / lengthSquared)) : 0.0;

			return Math.Max(p.DistanceTo(a + ab * t), Math.Abs(r - (ra + (rb - ra) * t)));
		}

		private static long SideKey(int a, int b)
		{
			return a < b ? ((long)a << 32) | (uint)b : ((long)b << 32) | (uint)a;
		}

		private static bool Circumcircle(Vector2D a, Vector2D b, Vector2D c, out Vector2D centre, out double radius)
		{
			var bx = b.X - a.X;
			var by = b.Y - a.Y;
			var cx = c.X - a.X;
			var cy = c.Y - a.Y;
			var d = 2.0 * (bx * cy - by * cx);
			var b2 = bx * bx + by * by;
			var c2 = cx * cx + cy * cy;

			// Three points in a line have no circle.
			if (Math.Abs(d) <= 1e-12 * (b2 + c2))
			{
				centre = Vector2D.Empty;
				radius = double.MaxValue;

				return false;
			}

			var ux = (cy * b2 - by * c2) / d;
			var uy = (bx * c2 - cx * b2) / d;
			centre = new Vector2D(a.X + ux, a.Y + uy);
			radius = Math.Sqrt(ux * ux + uy * uy);

			return true;
		}
	}
}
