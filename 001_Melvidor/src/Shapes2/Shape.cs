/*
 * Holds shape state: elapsed time, rotation, an array of branch lists, vertices, radius, sharpness
 * and an internal priority.
 */
using System.Collections.Generic;

namespace Shapes2
{
	public class Shape
	{
		public double? Elapsed;

		public float[] Rotation;

		public List<Branches.Branch>[] Branches;

		public Nesting.Parts.Polygon2[] Vertices;

		public double Radius;

		public double Sharpness;

		internal int Priority;
	}
}
