using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using LegacyClipping;
using LongGeometry;

namespace PolygonOperations {
	/// <summary>
	/// The point-list geometry that PolygonExtensions calls: signed area, hole test, corner angle
	/// and the outer/hole tree of a set of contours.
	/// </summary>
	internal static class GeometryHelper {
		internal static double Area(List<LongPair> path) {
			return PolygonClipper.Area(path);
		}

		/// <summary>
		/// A hole winds the other way from an outer contour, so its orientation is false.
		/// </summary>
		internal static bool IsHole(List<LongPair> path) {
			return !PolygonClipper.Orientation(path);
		}

		internal static double GetAngle(List<LongPair> path, int index) {
			return PolygonGeometry.PolygonExtensions.CornerAngle(new Polygon2(path), index);
		}

		internal static PolyTree BuildPolyTree(List<List<LongPair>> paths) {
			var tree = new PolyTree();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(paths, PolyKind.PolyType.Subject, true);
			clipper.Execute(ClipKind.ClipOperation.Union, tree, FillKind.ClipFillType.NonZero);
			return tree;
		}

		/// <summary>
		/// One island per outer contour of the tree, with the holes directly inside it.
		/// </summary>
		internal static List<Island> GetIslands(PolyTree tree) {
			var islands = new List<Island>();
			for (var node = tree.GetFirst(); node != null; node = node.GetNext()) {
				if (!node.IsHole()) {
					islands.Add(new Island(node.GetContour(), node.GetChildren().Select(h => h.GetContour()).ToList()));
				}
			}
			return islands;
		}

		internal class Island {
			private readonly List<LongPair> outer;
			private readonly List<List<LongPair>> holes;

			internal Island(List<LongPair> outer, List<List<LongPair>> holes) {
				this.outer = outer;
				this.holes = holes;
			}

			/// <summary>
			/// The outer area less the holes' areas.
			/// </summary>
			internal double Area() {
				return System.Math.Abs(GeometryHelper.Area(outer)) - holes.Sum(h => System.Math.Abs(GeometryHelper.Area(h)));
			}

			internal IEnumerable<List<LongPair>> GetContours() {
				return new[] { outer }.Concat(holes);
			}
		}
	}
}
