using System;
using System.Numerics;
using LongGeometry;

namespace ResinSlicing
{
	/// <summary>
	/// Support points (millimetres, System.Numerics) as the resin slicer's clipping grid sees them:
	/// 1e7 grid units per millimetre, distances measured in the XY plane.
	/// </summary>
	internal static class PointConverter
	{
		internal static float DistanceXY(Vector3 a,Vector3 b)
		{
			return Vector2.Distance(new Vector2(a.X,a.Y),new Vector2(b.X,b.Y));
		}

		internal static LongPair ToGrid(Vector3 point)
		{
			return new LongPair(point.X*1e7,point.Y*1e7);
		}
	}
}
