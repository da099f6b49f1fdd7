/*
 * Builds the vertices and triangle list of a closed hexagonal prism: a regular hexagon of the
 * given radius in the XY plane, extended halfHeight above and below the centre along Z. Points
 * returns fourteen vertices in a fixed order, and TriangleIndices returns index triples into that
 * list, so the two must be used together and their orders kept in step. Each call builds fresh
 * lists from the readonly fields set at construction.
 */
namespace HexagonGeometry
{
    public class HexagonPointBuilder : PointSetBase
    {
        private readonly Melvidor.Data.Point3 center;
        /// <summary>
        /// Distance from the centre to each cap along Z, so the full prism height is twice this
        /// value.
        /// </summary>
        private readonly double halfHeight;
        /// <summary>
        /// Distance from the centre to each hexagon corner in the XY plane; corners sit at
        /// 60-degree steps starting on the +X axis.
        /// </summary>
        private readonly double radius;
        public HexagonPointBuilder()
        {
            // halfHeight and radius stay at zero here, so with this constructor alone all fourteen
            // vertices coincide at the centre.
            center = new Melvidor.Data.Point3();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so center still gets a default Point3.
        /// </summary>
        public HexagonPointBuilder(double halfHeight, double radius) : this()
        {
            this.halfHeight = halfHeight;
            this.radius = radius;
        }
        /// <summary>
        /// this() and then this(halfHeight, radius) run before this body, so the default centre
        /// they set is replaced here.
        /// </summary>
        public HexagonPointBuilder(Melvidor.Data.Point3 center, double halfHeight, double radius) : this(halfHeight, radius)
        {
            this.center = center;
        }
        public System.Collections.Generic.List<Melvidor.Data.Point3> Points()
        {
            // Index 0 is the top cap centre, 1 to 6 the top corners counterclockwise seen from +Z,
            // 7 the bottom centre, and 8 to 13 the bottom corners in the same angular order, so
            // bottom corner i+7 lies under top corner i.
            System.Collections.Generic.List<Melvidor.Data.Point3> a = new System.Collections.Generic.List<Melvidor.Data.Point3>();
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X,
                Y = center.Y,
                Z = center.Z + halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius,
                Y = center.Y,
                Z = center.Z + halfHeight
            });
            // Corner at 60 degrees: cos 60 is 1/2 and sin 60 is sqrt(3)/2, so with radius 2 and
            // centre at the origin this point is (1, 1.732, halfHeight).
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius / 2,
                Y = center.Y + radius * System.Math.Sqrt(3) / 2,
                Z = center.Z + halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius / 2,
                Y = center.Y + radius * System.Math.Sqrt(3) / 2,
                Z = center.Z + halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius,
                Y = center.Y,
                Z = center.Z + halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius / 2,
                Y = center.Y - radius * System.Math.Sqrt(3) / 2,
                Z = center.Z + halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius / 2,
                Y = center.Y - radius * System.Math.Sqrt(3) / 2,
                Z = center.Z + halfHeight
            });
            // The bottom half repeats the top layout with Z at center.Z - halfHeight.
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X,
                Y = center.Y,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius,
                Y = center.Y,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius / 2,
                Y = center.Y + radius * System.Math.Sqrt(3) / 2,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius / 2,
                Y = center.Y + radius * System.Math.Sqrt(3) / 2,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius,
                Y = center.Y,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X - radius / 2,
                Y = center.Y - radius * System.Math.Sqrt(3) / 2,
                Z = center.Z - halfHeight
            });
            a.Add(new Melvidor.Data.Point3
            {
                X = center.X + radius / 2,
                Y = center.Y - radius * System.Math.Sqrt(3) / 2,
                Z = center.Z - halfHeight
            });
            return a;
        }
        public System.Collections.Generic.List<int> TriangleIndices()
        {
            // Builds 24 triangles (72 indices): six for the top cap, six for the bottom cap and
            // twelve for the six side faces, each wound counterclockwise when seen from outside
            // the prism.
            System.Collections.Generic.List<int> a = new System.Collections.Generic.List<int>();
            // The top cap fans around vertex 0, going centre, corner i, corner i+1, with the last
            // triangle wrapping back to corner 1.
            a.Add(0);
            a.Add(1);
            a.Add(2);
            a.Add(0);
            a.Add(2);
            a.Add(3);
            a.Add(0);
            a.Add(3);
            a.Add(4);
            a.Add(0);
            a.Add(4);
            a.Add(5);
            a.Add(0);
            a.Add(5);
            a.Add(6);
            a.Add(0);
            a.Add(6);
            a.Add(1);
            // The bottom cap fans around vertex 7 but steps through the corners in reverse (8, 13,
            // 12, ...), so its triangles face -Z.
            a.Add(7);
            a.Add(8);
            a.Add(13);
            a.Add(7);
            a.Add(13);
            a.Add(12);
            a.Add(7);
            a.Add(12);
            a.Add(11);
            a.Add(7);
            a.Add(11);
            a.Add(10);
            a.Add(7);
            a.Add(10);
            a.Add(9);
            a.Add(7);
            a.Add(9);
            a.Add(8);
            // Each side face is a quad split in two, e.g. bottom 8, bottom 9, top 2 and then
            // bottom 8, top 2, top 1; the last face wraps from corners 13 and 6 back to 8 and 1.
            a.Add(8);
            a.Add(9);
            a.Add(2);
            a.Add(8);
            a.Add(2);
            a.Add(1);
            a.Add(9);
            a.Add(10);
            a.Add(3);
            a.Add(9);
            a.Add(3);
            a.Add(2);
            a.Add(10);
            a.Add(11);
            a.Add(4);
            a.Add(10);
            a.Add(4);
            a.Add(3);
            a.Add(11);
            a.Add(12);
            a.Add(5);
            a.Add(11);
            a.Add(5);
            a.Add(4);
            a.Add(12);
            a.Add(13);
            a.Add(6);
            a.Add(12);
            a.Add(6);
            a.Add(5);
            a.Add(13);
            a.Add(8);
            a.Add(1);
            a.Add(13);
            a.Add(1);
            a.Add(6);
            return a;
        }
    }
}
