/*
 * Tracks the axis-aligned extremes of an array of points and answers size, centre, overlap and
 * containment queries. The box is seeded from the first point and widened by each later one, and
 * the overlap and containment tests allow a 0.1 margin in X and Y.
 */
namespace PrintGeometry
{
    public class BoundingBox
    {
        public double MaxX;
        public double MinX;
        public double MaxY;
        public double MinY;
        public double MaxZ;
        public double MinZ;

        public BoundingBox(Melvidor.Data.Point3[] points)
        {
            // The array needs at least one element, since an empty one fails at points[0].
            MaxX = MinX = points[0].X;
            MaxY = MinY = points[0].Y;
            MaxZ = MinZ = points[0].Z;
            for (int i = 1; i < points.Length; ++i) Include(points[i]);
        }

        public double Width()
        {
            return MaxX - MinX;
        }

        public double Height()
        {
            return MaxY - MinY;
        }

        public Melvidor.Data.Point3 Center()
        {
            return new Melvidor.Data.Point3((MinX + MaxX) /2.0, (MinY + MaxY) /2.0, (MinZ + MaxZ) /2.0);
        }

        public bool Intersects(BoundingBox other)
        {
            // In Z, this box's top only has to lie above the other's bottom, with no margin.
            return !(MinX > other.MaxX + 0.1) && !(MaxX < other.MinX - 0.1) && !(MinY > other.MaxY + 0.1) && !(MaxY < other.MinY - 0.1) && MaxZ > other.MinZ;
        }

        public bool ContainsPoint(Melvidor.Data.Point3 point)
        {
            // Z is ignored. For example, with MinX 0 and MaxX 10, an X of 10.05 counts as inside,
            // but 10.2 does not.
            return !(MinX > point.X + 0.1) && !(MaxX < point.X - 0.1) && !(MinY > point.Y + 0.1) && !(MaxY < point.Y - 0.1);
        }

        private void Include(Melvidor.Data.Point3 point)
        {
            // Else-if is enough because seeding from one point keeps Min at or below Max, so a
            // value above Max cannot also be below Min.
            if (point.X > MaxX) MaxX = point.X;
            else if (point.X < MinX) MinX = point.X;
            if (point.Y > MaxY) MaxY = point.Y;
            else if (point.Y < MinY) MinY = point.Y;
            if (point.Z > MaxZ) MaxZ = point.Z;
            else if (point.Z < MinZ) MinZ = point.Z;
        }

        public override string ToString()
        {
            return $"Min x: {MinX}, min y: {MinY}, min z: {MinZ}, max x: {MaxX}, max y: {MaxY}, max z: {MaxZ}";
        }
    }
}
