/*
 * Builds integer paths from points by multiplying each coordinate by scale and casting to long,
 * which truncates toward zero. For example X=2.5 with scale 10 gives 25, and -0.7 with scale 1
 * gives 0.
 */
using Nesting.Points;
using PolygonGeometry;
using LongGeometry;
using System.Linq;

namespace Geometry.Scaling
{
    internal class PointScaler
    {
        public static PolygonPaths.Polygon2 ScaleAll(Point2[] a, double scale = 1d)
        {
            return PolygonExtensions.ToPath(a.Select(p => new LongPair((long)(p.X * scale), (long)(p.Y * scale))));
        }

        public static PolygonPaths.Polygon2 ScalePolygon(Nesting.Parts.Polygon2 a, double scale = 1d)
        {
            return PolygonExtensions.ToPath(a.Vertices.Select(t => new LongPair((long)(t.X * scale), (long)(t.Y * scale))));
        }
    }
}
