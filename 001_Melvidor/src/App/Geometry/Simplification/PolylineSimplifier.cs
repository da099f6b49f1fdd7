/*
 * Reduces a polyline by recursive farthest-point splitting: the first and last indices are kept,
 * and each span adds the point farthest from its chord when that distance exceeds epsilon. Both
 * halves are then split the same way, and the kept indices are sorted and mapped back to points.
 */
namespace App.Geometry.Simplification;

using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry;

public static class PolylineSimplifier
{
	public static Polygon2 SimplifyPolyline(Polygon2 Points, double epsilon)
	{
		// Null input, or fewer than five points, comes back unchanged.
		if (Points == null || Points.Count < 5)
		{
			return Points;
		}
		var start = 0;
		var last = Points.Count - 1;
		var indices = new List<int> { start, last };
		SimplifySegment(Points, start, last, epsilon, ref indices);
		var result = new Polygon2(0);
		indices.Sort();
		result.AddRange(indices.Select((int index) => Points[index]));
		// If fewer than three points are kept, the input is returned instead.
		if (result.Count < 3)
		{
			result = Points;
		}
		return result;
	}

	private static void SimplifySegment(Polygon2 Points, int start, int last, double epsilon, ref List<int> pointIndices)
	{
		var maxDistance = 0.0;
		var maxIndex = 0;
		for (var i = start; i < last; i++)
		{
			var distance = DistanceToLine(Points[start], Points[last], Points[i]);
			if (distance > maxDistance)
			{
				maxDistance = distance;
				maxIndex = i;
			}
		}
		// maxIndex stays 0 when no point lies off the chord, and that stops the recursion.
		if (maxDistance > epsilon && maxIndex != 0)
		{
			pointIndices.Add(maxIndex);
			SimplifySegment(Points, start, maxIndex, epsilon, ref pointIndices);
			SimplifySegment(Points, maxIndex, last, epsilon, ref pointIndices);
		}
	}

	private static double DistanceToLine(LongPair a, LongPair b, LongPair c)
	{
		var area = Math.Abs(
			0.5 * (a.First * b.Second + b.First * c.Second + c.First * a.Second -
			       b.First * a.Second - c.First * b.Second - a.First * c.Second)
		);
		var baseLength = Math.Sqrt(Math.Pow(a.First - b.First, 2.0) + Math.Pow(a.Second - b.Second, 2.0));
		// Twice the triangle area divided by the base length is the triangle's height, which is
		// the distance from c to line ab.
		return area / baseLength * 2.0;
	}
}
