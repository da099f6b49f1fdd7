using System.Linq;
using PrintGeometry;

namespace Melvidor.Data
{
    /// <summary>
    /// A mesh triangle of the Classic engine: its three corners as Point3 and their bounding box
    /// (XY tests with ContainsPoint and Intersects).
    /// </summary>
    public class ModelTriangle
    {
        public Point3[] Points { get; private set; }

        public BoundingBox Range { get; private set; }

        /// <summary>
        /// With copyPoints the triangle holds clones of the corners, so later moves of the given
        /// points do not change it.
        /// </summary>
        public ModelTriangle(Point3[] points, bool copyPoints)
        {
            this.Points = copyPoints ? points.Select(p => p.Clone()).ToArray() : points;
            this.Range = new BoundingBox(this.Points);
        }

        /// <summary>
        /// True when a corner lies in the box from..to; Z is matched within 0.001, as the flat box
        /// of a support tip has one height.
        /// </summary>
        public bool IsInRange(Point3 from, Point3 to)
        {
            return this.Points.Any(p => p.X >= from.X && p.X <= to.X && p.Y >= from.Y && p.Y <= to.Y && p.Z >= from.Z - 0.001 && p.Z <= to.Z + 0.001);
        }
    }
}
