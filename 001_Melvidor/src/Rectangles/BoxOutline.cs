/*
 * Rebuilds a polygon's vertices as the four corners of its width-by-height box.
 */
using Geometry;
using Nesting.Points;

namespace Rectangles
{
	public class BoxOutline : SizedPoint
	{
		/// <summary>
		/// Resets Vertices to an empty array first, then adds the corners in order; x=1, y=2,
		/// Width=3, Height=4 gives (1,2), (4,2), (4,6), (1,6).
		/// </summary>
		public void BuildCorners()
		{
			Vertices = new Point2[0];
			AddVertexItem(new Point2(x, y));
			AddVertexItem(new Point2(x + Width, y));
			AddVertexItem(new Point2(x + Width, y + Height));
			AddVertexItem(new Point2(x, y + Height));
		}
	}
}
