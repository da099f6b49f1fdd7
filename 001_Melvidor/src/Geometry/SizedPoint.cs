/*
 * Adds a width and a height to a Polygon2.
 */
namespace Geometry
{
	public class SizedPoint : Nesting.Parts.Polygon2
	{
		public double Width;

		public double Height;
	}
}
