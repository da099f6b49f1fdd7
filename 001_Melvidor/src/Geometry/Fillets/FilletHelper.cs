/*
 * Rounds the corners of a closed polygon by replacing each vertex with points on a fillet arc.
 * RoundCorners converts the integer vertices to Point3, pairs every vertex with its wrapped-around
 * neighbours, collects what MakeRounding returns for that corner, and converts the result back
 * into one integer path.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry;
using PolygonGeometry;
using Melvidor.Data;

namespace Geometry.Fillets
{
    /// <summary>
    /// Rounds the corners of polygons
    /// </summary>
    public static class FilletHelper
    {
        private static double Sqr(double a)
        {
            return a * a;
        }

        private static Point3[] MakeRounding(Point3 aPt, Point3 bPt, Point3 cPt, double radius)
        {
            //angle between the two edges meeting at bPt
            double beta = Math.Atan2(bPt.Y - aPt.Y, bPt.X - aPt.X) - Math.Atan2(bPt.Y - cPt.Y, bPt.X - cPt.X);

            // Edge directions about pi apart mean a, b and c are almost in line, so the corner
            // needs no arc and the vertex is kept on its own.
            if (Math.Abs(Math.Abs(beta) - Math.PI) < 0.01)
                return new Point3[] { bPt};

            // This is the distance from the corner to where the arc touches each edge. For a right
            // angle tan(pi/4) = 1, so radius 1 gives diff 1 and a centre sqrt(2) away from bPt.
            double diff = radius / Math.Abs(Math.Tan(beta / 2));

            double distb2a = bPt.Distance2(aPt);
            double distb2c = bPt.Distance2(cPt);

            double mindist = Math.Min(distb2a, distb2c);

            //if offset position out of moving lines distance

            if (diff > mindist)
            {
                // The tangent points may not pass the shorter of the two measured edges, so diff
                // is clamped and the radius is shrunk to fit the same angle.
                diff = mindist;
                radius = diff * Math.Abs(Math.Tan(beta / 2));
            }
            double distbo = Math.Sqrt(Sqr(radius) + Sqr(diff));
            Point3 Pm3 = bPt - (bPt - aPt) * (diff / distb2a);
            Point3 Pm4 = bPt - (bPt - cPt) * (diff / distb2c);
            Point3 middle = ((bPt - Pm3) + (bPt - Pm4)).Normalize();

            // The centre lies on the corner's bisector, back inside the angle, at sqrt(radius² +
            // diff²) from bPt.
            Point3 middleCenter = bPt - middle * distbo;

            ////Compute start and end angle of round
            double startAngle = Math.Atan2(Pm3.Y - middleCenter.Y, Pm3.X - middleCenter.X);
            double endAngle = Math.Atan2(Pm4.Y - middleCenter.Y, Pm4.X - middleCenter.X);
            double deltaAngle = startAngle - endAngle;

            // Folding the sweep back within pi makes the arc run the short way from Pm3 to Pm4.
            if (Math.Abs(deltaAngle) > Math.PI)
                deltaAngle -= Math.Sign(deltaAngle) * 2 * Math.PI;

            //Sample the arc into points
            Point3[] points = new Point3[6];
            for (int i = 0; i <= 5; i++)
            {
                points[i] = new Point3(middleCenter.X + radius * Math.Cos(startAngle - i * deltaAngle / 5),
                   middleCenter.Y + radius * Math.Sin(startAngle - i * deltaAngle / 5), 0);
            }

            return points;
        }

        public static Polygon2 RoundCorners(this List<LongPair> toAdd, float radius)
        {

            List<Point3> ret = new List<Point3>();

            // The neighbour indices wrap around, so the first and last vertices are rounded too.
            // Each vertex adds either one point or six.
            List<Point3> polypts = toAdd.Select(p => new Point3(p, 1e7, 0)).ToList();

            for (int i = 0; i < polypts.Count; i++)
            {
                var aPt = polypts[i > 0 ? i - 1 : polypts.Count - 1];
                var bPt = polypts[i];
                var cPt = polypts[i + 1 < polypts.Count ? i + 1 : 0];
                ret.AddRange(MakeRounding(aPt, bPt, cPt, radius));
            }

            return PolygonExtensions.ToPath(ret.Select(p => p.ToIntPoint()));
        }
    }
}
