/*
 * Declares rendering one 3D point at a given height into a polygon set.
 */
namespace App.Printing.Rendering
{
	public interface IPointRenderer
	{
		void RenderPoint(double height, PolygonSets.PolygonSet polygons, Melvidor.Data.Point3 point);
	}
}
