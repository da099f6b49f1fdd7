/*
 * Stores a line segment as two public, mutable Vector2 endpoints.
 */
using System.Numerics;

namespace Geometry.Lines
{
	public class Segment
	{
		public Vector2 Start;
		public Vector2 End;
	}
}
