/*
 * Stores an axis-aligned box as two corner points, Min and Max.
 */
using Melvidor.Data;

namespace Bounds
{
	public class BoundingBox
	{
		private Point3 min;
		private Point3 max;

		public Point3 Min
		{
			get { return min; }
			set { min = value; }
		}

		public Point3 Max
		{
			get { return max; }
			set { max = value; }
		}

		public BoundingBox()
		{
			// Min starts at the largest value and Max at its negative, so Min exceeds Max on every
			// axis.
			Min = new Point3(3.4028234663852886E+38, 3.4028234663852886E+38, 3.4028234663852886E+38);
			Max = new Point3(-3.4028234663852886E+38, -3.4028234663852886E+38, -3.4028234663852886E+38);
		}
	}
}
