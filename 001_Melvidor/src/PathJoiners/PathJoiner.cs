/*
 * Joins polyline paths whose end points lie within a distance of 1e-6 of each other. JoinPaths
 * links two paths at one matching pair of ends. The list overload uses it to fold a new path into
 * the first stored path it touches, or else stores it as a new path. Lists are changed in place,
 * and the joined result may be either input list.
 */
using PointMerging;

namespace PathJoiners
{
	
	public sealed class PathJoiner : IPointMerger
	{
		
		public global::System.Collections.Generic.List<global::Melvidor.Data.Point3> MergePointLayers(global::System.Collections.Generic.List<global::Melvidor.Data.Point3> first, global::System.Collections.Generic.List<global::Melvidor.Data.Point3> second)
		{
			
			return JoinPaths(first, second, AreClose);
		}
		
		public global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Melvidor.Data.Point3>> MergePointLayers(global::System.Collections.Generic.List<global::System.Collections.Generic.List<global::Melvidor.Data.Point3>> paths, global::System.Collections.Generic.List<global::Melvidor.Data.Point3> path)
		{
			
			// Paths with fewer than two points are dropped rather than stored.
			if (path.Count < 2)
			{
				
				return paths;
			}
			
			bool merged = false;
			for (int i = 0; i < paths.Count; i++)
			{
				
				int countBefore = paths[i].Count;
				paths[i] = JoinPaths(paths[i], path, AreClose);
				int countAfter = paths[i].Count;
				// A join always adds the new path's points, so a larger count signals a merge;
				// each call joins into at most one stored path.
				merged = countBefore < countAfter;
				if (merged)
				{
					
					break;
				}
			}
			
			if (!merged)
			{
				
				paths.Add(path);
			}
			
			return paths;
		}
		
		private static global::System.Collections.Generic.List<global::Melvidor.Data.Point3> JoinPaths(global::System.Collections.Generic.List<global::Melvidor.Data.Point3> first, global::System.Collections.Generic.List<global::Melvidor.Data.Point3> second, global::System.Func<global::Melvidor.Data.Point3, global::Melvidor.Data.Point3, bool> areEqual)
		{
			
			// An empty first path, or a second path with fewer than two points, leaves first
			// unchanged.
			if (!global::System.Linq.Enumerable.Any<global::Melvidor.Data.Point3>(first) || second.Count < 2)
			{
				
				return first;
			}
			
			global::Melvidor.Data.Point3 firstStart = global::System.Linq.Enumerable.First<global::Melvidor.Data.Point3>(first);
			global::Melvidor.Data.Point3 firstEnd = global::System.Linq.Enumerable.Last<global::Melvidor.Data.Point3>(first);
			global::Melvidor.Data.Point3 secondStart = global::System.Linq.Enumerable.First<global::Melvidor.Data.Point3>(second);
			global::Melvidor.Data.Point3 secondEnd = global::System.Linq.Enumerable.Last<global::Melvidor.Data.Point3>(second);
			// The four end pairs are tried in this order and only the first match joins. The
			// touching point is kept twice, so [A,B] and [B,C] give [A,B,B,C].
			if (areEqual.Invoke(firstStart, secondStart))
			{
				
				// Reversing first moves its matching start to the end, so second continues from
				// there.
				first.Reverse();
				first.AddRange(second);
				return first;
			}
			
			if (areEqual.Invoke(firstStart, secondEnd))
			{
				
				second.AddRange(first);
				return second;
			}
			
			if (areEqual.Invoke(firstEnd, secondStart))
			{
				
				first.AddRange(second);
				return first;
			}
			
			if (areEqual.Invoke(firstEnd, secondEnd))
			{
				
				second.Reverse();
				first.AddRange(second);
				return first;
			}
			
			return first;
		}
		
		private bool AreClose(global::Melvidor.Data.Point3 first, global::Melvidor.Data.Point3 second)
		{
			
			global::Melvidor.Data.Point3 difference = first - second;
			return global::System.Math.Sqrt(difference.X * difference.X + difference.Y * difference.Y + difference.Z * difference.Z) <= 1.0E-6f;
		}
	}
}
