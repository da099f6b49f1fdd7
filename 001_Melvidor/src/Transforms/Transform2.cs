/*
 * Holds transform data: an optional timestamp, a rotation, a path list, a node array and a ratio.
 */
using System.Collections.Generic;

namespace Transforms
{
	public class Transform2
	{
		public object Data;

		public double? Timestamp;

		public float[] Rotation;

		public List<Nesting.Parts.Polygon2> Path;

		public Nesting.Parts.Polygon2[] Nodes;

		public double Ratio;
	}
}
