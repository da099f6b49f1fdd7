using System;
using System.Collections.Generic;
using System.Linq;
using ClipKind;
using FillKind;
using Geometry2;
using LongGeometry;
using PolyKind;

namespace PolygonOperations
{
	/// <summary>
	/// Contour helpers over the clipping grid's paths (1e7 units per millimetre) that
	/// PolygonExtensions calls: signed area, hole test, vertex angle and the grouping of outlines
	/// into islands (an outer contour with the holes directly inside it).
	/// </summary>
	public static class GeometryHelper
	{
		public sealed class Island
		{
			private readonly List<LongPair> outer;
			private readonly List<List<LongPair>> holes;

			internal Island(List<LongPair> outer, List<List<LongPair>> holes)
			{
				this.outer = outer;
				this.holes = holes;
			}

			/// <summary>
			/// The outer's area less its holes' areas.
			/// </summary>
			public double Area()
			{
				return Math.Abs(GeometryHelper.Area(outer)) - holes.Sum(hole => Math.Abs(GeometryHelper.Area(hole)));
			}

			public IEnumerable<List<LongPair>> GetContours()
			{
				yield return outer;
				foreach (var hole in holes)
					yield return hole;
			}
		}

		/// <summary>
		/// Signed area: counter-clockwise outers are positive, clockwise holes negative.
		/// </summary>
		public static double Area(List<LongPair> path)
		{
			return PolygonClipper.Area(path);
		}

		public static bool IsHole(List<LongPair> path)
		{
			return !PolygonClipper.Orientation(path);
		}

		/// <summary>
		/// Angle in [0, 2π) at vertex index, turned from the edge toward the previous vertex to the
		/// edge toward the next one; on a counter-clockwise outline a convex corner is below π.
		/// </summary>
		public static double GetAngle(List<LongPair> path, int index)
		{
			var previous = path[(path.Count + index - 1) % path.Count];
			var current = path[index];
			var next = path[(index + 1) % path.Count];
			double angle = Math.Atan2(next.Y - current.Y, next.X - current.X) - Math.Atan2(previous.Y - current.Y, previous.X - current.X);
			return angle < 0 ? angle + 2 * Math.PI : angle;
		}

		/// <summary>
		/// The even-odd union of the paths as a tree: outers hold their holes as children.
		/// </summary>
		public static PolyTree BuildPolyTree(List<List<LongPair>> paths)
		{
			var tree = new PolyTree();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(paths, PolyType.Subject, true);
			clipper.Execute(ClipOperation.Union, tree, ClipFillType.EvenOdd);
			return tree;
		}

		public static List<Island> GetIslands(PolyTree tree)
		{
			var islands = new List<Island>();
			for (var node = tree.GetFirst(); node != null; node = node.GetNext())
			{
				if (!node.IsHole())
					islands.Add(new Island(node.GetContour(), node.GetChildren().Select(hole => hole.GetContour()).ToList()));
			}
			return islands;
		}
	}
}
