/*
 * Stores a rectangle's four edges as public, mutable doubles.
 */
namespace Geometry.Shapes
{
	public class Bounds2
	{
		public double Left;
		public double Top; 
		public double Right;
		public double Bottom;

		/// <summary>
		/// Parameters a, b, c, d set Left, Top, Right, Bottom in that order.
		/// </summary>
		public Bounds2(double a, double b, double c, double d)
		{
			this.Left = a;
			this.Top = b;
			this.Right = c;
			this.Bottom = d;
		}
	}
}
