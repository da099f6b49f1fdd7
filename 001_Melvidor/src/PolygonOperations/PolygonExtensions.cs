/*
 * Wraps a polygon clipper and an offset engine as extension methods on integer-coordinate path
 * lists. Each boolean operation builds a fresh PolygonClipper, loads the first set as closed
 * subject paths and the rest as closed clip paths, runs one operation and returns a new list. The
 * offset methods hand paths to an OffsetEngine, while SmoothPath builds its own offset by shifting
 * every edge and joining neighbouring edges at each vertex. OffsetTree groups holes under their
 * outer contour, offsets and subtracts per group, then unions the groups. The Remove methods prune
 * the caller's list in place by area.
 */
using ClipKind;
using PolyKind;
using LongGeometry;
using ChainJoinMode = FillKind.ClipFillType;
using ClipJoinType = JoinKind.JoinKind;
using System;
using System.Collections.Generic;
using System.Linq;
using LegacyClipping;

namespace PolygonOperations {
	public static class PolygonExtensions {
		public static List<List<LongPair>> Union(this List<List<LongPair>> subject, List<List<LongPair>> clip, ChainJoinMode subjectFill = default(ChainJoinMode), ChainJoinMode clipFill = default(ChainJoinMode)) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			// Only Union skips a null clip, so it can run on a subject set alone.
			if(clip!=null )
				clipper.AddPaths(clip, PolyType.Clip, true);
			clipper.Execute(ClipOperation.Union, solution, subjectFill, clipFill);
			return solution;
		}
		
		/// <summary>
		/// All extra sets go into one clip group sharing the default fill rule, so they are
		/// combined before being united with the subject.
		/// </summary>
		public static List<List<LongPair>> UnionAll(this List<List<LongPair>> subject, params List<List<LongPair>>[] other) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			foreach (var polygon in other) {
				clipper.AddPaths(polygon, PolyType.Clip, true);
			}
			clipper.Execute(ClipOperation.Union, solution, default(ChainJoinMode), default(ChainJoinMode));
			return solution;
		}

		public static List<List<LongPair>> Intersect(this List<List<LongPair>> subject, List<List<LongPair>> clip, ChainJoinMode subjectFill = default(ChainJoinMode), ChainJoinMode clipFill = default(ChainJoinMode)) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			clipper.AddPaths(clip, PolyType.Clip, true);
			clipper.Execute(ClipOperation.Intersection, solution, subjectFill, clipFill);
			return solution;
		}

		public static List<List<LongPair>> Difference(this List<List<LongPair>> subject, List<List<LongPair>> clip, ChainJoinMode subjectFill = default(ChainJoinMode), ChainJoinMode clipFill = default(ChainJoinMode)) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			clipper.AddPaths(clip, PolyType.Clip, true);
			clipper.Execute(ClipOperation.Difference, solution, subjectFill, clipFill);
			return solution;
		}

		/// <summary>
		/// Every other set joins the same clip group, so the subject loses any area covered by at
		/// least one of them.
		/// </summary>
		public static List<List<LongPair>> DifferenceAll(this List<List<LongPair>> subject, params List<List<LongPair>>[] other) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			foreach (var polygon in other) {
				clipper.AddPaths(polygon, PolyType.Clip, true);
			}
			clipper.Execute(ClipOperation.Difference, solution, default(ChainJoinMode), default(ChainJoinMode));
			return solution;
		}

		public static List<List<LongPair>> Xor(this List<List<LongPair>> subject, List<List<LongPair>> clip, ChainJoinMode subjectFill = default(ChainJoinMode), ChainJoinMode clipFill = default(ChainJoinMode)) {
			List<List<LongPair>> solution = new List<List<LongPair>>();
			var clipper = new PolygonClipper(0);
			clipper.AddPaths(subject, PolyType.Subject, true);
			clipper.AddPaths(clip, PolyType.Clip, true);
			clipper.Execute(ClipOperation.Xor, solution, subjectFill, clipFill);
			return solution;
		}

		/// <summary>
		/// Offset
		/// </summary>
		public static List<List<LongPair>> OffsetPaths(this List<List<LongPair>> paths, double delta, ClipJoinType joinType = ClipJoinType.Round) {
			var solution = new List<List<LongPair>>();
			if (!paths.Any()) return solution;
			// A zero delta returns a new list per path, so the caller can change the result
			// without touching the input lists.
			if (delta == 0) return paths.Select(cp => new List<LongPair>(cp)).ToList();
			var clipperOffset = new OffsetEngine(0, 0);
			clipperOffset.AddPaths(paths, joinType, PathFlag.ClosedPolygon);
			clipperOffset.Execute(ref solution, delta);
			return solution;
		}

		/// <summary>
		/// Offset
		/// </summary>
		public static List<List<LongPair>> InflatePaths(this List<List<LongPair>> paths, double delta, double miterLimit) {
			if (!paths.Any()) return new List<List<LongPair>>(paths.Count);
			if (delta == 0) return paths.Select(cp => new List<LongPair>(cp)).ToList();
			var solution = new List<List<LongPair>>(paths.Count);
			// Unlike OffsetPaths, joins are always mitred and miterLimit is handed to the engine.
			var clipperOffset = new OffsetEngine(2, miterLimit);
			clipperOffset.AddPaths(paths, ClipJoinType.Miter, PathFlag.ClosedPolygon);
			clipperOffset.Execute(ref solution, delta);
			return solution;
		}

		/// <summary>
		/// Each path is shifted on its own by SmoothPath; the results are not passed through the
		/// clipper.
		/// </summary>
		public static List<List<LongPair>> ShiftPaths(this List<List<LongPair>> paths, double offset) {
			return paths.Select(p => p.SmoothPath(offset)).ToList();
		}

		public static List<LongPair> SmoothPath(this List<LongPair> path, double offset) {
			List<LongPair> solution = new List<LongPair>();
			if (!path.Any()) return solution;

			// The indices wrap around, so the first previous edge is the closing edge from the
			// last vertex back to the first; with one point, next is 0 and both edges are
			// degenerate.
			int prev = path.Count - 1;
			int curr = 0, next = 1 % path.Count;
			LongGeometry.Segments.Segment prevSide = new LongGeometry.Segments.Segment(path[prev], path[curr]);
			LongGeometry.Segments.Segment prevSideOffset = prevSide.Offset(offset);

			// For four points the visits are (prev, curr, next) = (3,0,1), (0,1,2), (1,2,3),
			// (2,3,0).
			while (curr < path.Count) {
				double angle = GeometryHelper.GetAngle(path, curr);
				LongGeometry.Segments.Segment currSide = new LongGeometry.Segments.Segment(path[curr], path[next]);
                LongGeometry.Segments.Segment currSideOffset = currSide.Offset(offset);
				AddVertex(solution, path[curr], angle, prevSideOffset, currSideOffset);

				prev = (prev + 1) % path.Count;
				curr++;
				next = (next + 1) % path.Count;
                // The current offset edge becomes the previous one for the next vertex, so each
                // inner edge is offset once.
                prevSideOffset = currSideOffset;
			}

			return solution;
		}

        /// <summary>
        /// Emits one to three points for vertex p from the offset edges on either side of it.
        /// </summary>
        private static void AddVertex(List<LongPair> vertices, LongPair p, double angle, LongGeometry.Segments.Segment prevOffset, LongGeometry.Segments.Segment currOffset) {
			// If either offset edge is shorter than 1e7 units, the start of the previous edge and
			// the end of the current one are added with no join.
			if (prevOffset.Length() < 1e7 || currOffset.Length() < 1e7) {
				vertices.Add(prevOffset.StartPoint);
				vertices.Add(currOffset.EndPoint);
				return;
			}

			LongPair? inter = null;
			// Joining at the crossing point is tried only for angles below pi; otherwise inter
			// stays null.
			if (angle < Math.PI) {
				inter = prevOffset.Intersect(currOffset);
			}

			if (inter != null) {
				vertices.Add(inter.Value);
				return;
			}

			// When the two far endpoints lie within 1e7 of each other, their midpoint stands in
			// for both: (0,0) and (4e6,2e6) give (2e6,1e6).
			var distance = new LongGeometry.Segments.Segment(prevOffset.StartPoint, currOffset.EndPoint).Length();
			if (distance < 1e7) {
                var x = (prevOffset.StartPoint.X + currOffset.EndPoint.X) / 2;
                var y = (prevOffset.StartPoint.Y + currOffset.EndPoint.Y) / 2;
				vertices.Add(new LongPair(x, y));
				return;
			}

			// Otherwise the join is bridged through the unshifted vertex p.
			vertices.Add(prevOffset.StartPoint);
			vertices.Add(p);
			vertices.Add(currOffset.EndPoint);
		}
		
		/// <summary>
		/// The result starts as a copy of the path, so a zero delta returns it untouched; otherwise
		/// the same list is passed to Execute by reference.
		/// </summary>
		public static List<List<LongPair>> OffsetPath(this List<LongPair> path, double delta, ClipJoinType joinType = ClipJoinType.Round) {
			var result = new List<List<LongPair>>() {
				new List<LongPair>(path)
			};
			if (delta == 0) return result;
			
			var clipperOffset = new OffsetEngine(0, 0);
			clipperOffset.AddPath(path, joinType, PathFlag.ClosedPolygon);
			clipperOffset.Execute(ref result, delta);
			return result;
		}
		
		public static List<List<LongPair>> OffsetTree(this List<List<LongPair>> paths, double stepChistiny, double stepVstavki, ClipJoinType joinType = ClipJoinType.Round) {
			//groupBy Hole
			var dict = new Dictionary<List<LongPair>, List<List<LongPair>>>();
			// The tree walk must reach an outer contour before its holes, since indexing dict by a
			// parent not yet added throws KeyNotFoundException.
			for (var node = GeometryHelper.BuildPolyTree(paths).GetFirst(); node != null; node = node.GetNext()) {
				if (node.IsHole()) {
					dict[node.GetParent().GetContour()].Add(node.GetContour());
				} else {
					dict.Add(node.GetContour(), new List<List<LongPair>> { });
				}
			}
			
			var clipper = new PolygonClipper(0);
			// Each outer contour grows by stepChistiny while its holes shrink by stepVstavki, and
			// the holes are then cut out of the grown outer.
			foreach (var hole in dict) {
				var polyTreeShistina = hole.Key.OffsetPath(stepChistiny, joinType); //OuterPolyTree
				var contentVstavka = hole.Value.OffsetPaths(-stepVstavki, joinType); //InnerPolyTree
				
				var outerVstavka = polyTreeShistina.Difference(contentVstavka); //OuterPoly reduced by Vstavka
				clipper.AddPaths(outerVstavka, PolyType.Subject, true);
			}
			
			var solution = new List<List<LongPair>>();
			// Only subject paths were added, so this union merges the per-group results where they
			// overlap.
			clipper.Execute(ClipOperation.Union, solution, default(ChainJoinMode));
			return solution;
		}

		public static void RemoveSmallPolygons(this List<List<LongPair>> paths, double minimalArea) {
			// The absolute area counts both orientations, and a path whose area equals the limit
			// is removed too.
			paths.RemoveAll(cp => Math.Abs(PolygonClipper.Area(cp)) <= minimalArea);
		}
		
		public static void RemoveTinyNodes(this List<List<LongPair>> paths, double minimalArea) {
			// Each contour of a small island is removed with List.Remove, which drops only the
			// first equal entry.
			foreach (var contour in GeometryHelper.GetIslands(GeometryHelper.BuildPolyTree(paths)).Where(island => island.Area() < minimalArea).SelectMany(island => island.GetContours()))
				paths.Remove(contour);
		}

		/// <summary>
		/// Expects every outer contour to be followed directly by its holes in the list.
		/// </summary>
		public static void RemoveNegligibleHoles(this List<List<LongPair>> paths, double opacity) {
			for (var i = 0; i < paths.Count; i++) {
				var cp = paths[i];
				if (GeometryHelper.IsHole(cp))
					continue;

				// The count starts at 1 so that it covers the outer contour as well as the holes
				// found after it.
				var holes = 1;
				// Dividing by 1e7 twice gives the area in whole units. An outer of 2.0 with holes
				// of 1.7 nets 0.3 and is dropped when opacity is above 0.3.
				var area = GeometryHelper.Area(cp) / 1e7 / 1e7;
				for (; (i + holes) < paths.Count && GeometryHelper.IsHole(paths[i + holes]); holes++) {
					var holeArea = Math.Abs(GeometryHelper.Area(paths[i + holes]) / 1e7 / 1e7);
					area -= holeArea;
				}

				if (area > 0 && area < opacity) {
					// Removes the outer and its holes together, and the decrement makes the next
					// pass look at the entry that moved into index i.
					paths.RemoveRange(i--, holes);
				}
			}
		}
	}
}
