/*
 * Builds the triangle mesh for a support under a straight two-point edge: a solid whose top
 * follows the edge and whose base is the edge's outline projected to Z = 0. The constructor only
 * stores the edge, Id and width, and Generate must be called afterwards to fill Vertices and
 * Indices. Generate does nothing if the constructor rejected its input. Widths up to twice the
 * fixed thickness give a straight-sided block, and wider supports taper from a narrow strip at the
 * edge to the full width lower down.
 */
namespace Melvidor.Support.Classic
{
    using System;
    using System.Linq;
    using Melvidor.Data;


    /// <summary>
    /// Define line support structure
    /// </summary>
    [Serializable]
    public class SupportEdgeStructure : SupportStructure
    {
        /// <summary>
        /// Line of supported edge. <c>null</c> for no edge
        /// </summary>
        public readonly Point3[] SupportedEdge;

        /// <summary>Type of support structure</summary>
        protected override SupportKind Type
        {
            get { return SupportKind.Polygon; }
        }

        /// <summary>
        /// Generate geometry for support
        /// </summary>
        internal override void Generate(float size, bool withOffset)
        {
            if (this.SupportedEdge != null)
            {
                // n is the half-width, while thickness is both the half-width of the top strip in
                // the tapered case and how far each end is lengthened along the edge.
                float n = size / 2f;
                float thickness = 2f;
                Point3[] vertices;
                int[] indices;

                var p0 = this.SupportedEdge[0];
                var p1 = this.SupportedEdge[1];
                // d is the unit direction from p1 towards p0, so adding offset at the p0 end and
                // subtracting it at the p1 end pushes both ends outwards.
                var d = (p0 - p1).Normalize();
                var offset = new Point3(d.X, d.Y, 0) * thickness;
                // Turns the horizontal part of d by 90 degrees in the XY plane to get the sideways
                // direction, with Z zero so sideways shifts keep the edge height.
                d = new Point3(d.Y, -d.X, 0);
                var point = d * n;
                // A narrow support (size up to 4) has no room to taper, so it is one 16-vertex
                // block: the edge quad, the same quad lengthened at both ends, and their floor
                // copies.
                if (n <= thickness)
                {
                    var p0m = p0 - point;
                    var p0p = p0 + point;
                    var p1p = p1 + point;
                    var p1m = p1 - point;

                    var p0m1 = p0m + offset;
                    var p0p1 = p0p + offset;
                    var p1p1 = p1p - offset;
                    var p1m1 = p1m - offset;

                    vertices = new Point3[]
                    {
                            p0m, p0p, p1p, p1m,
                            p0m1, p0p1, p1p1, p1m1,
                            new Point3(p0m.X, p0m.Y, 0),
                            new Point3(p0p.X, p0p.Y, 0),
                            new Point3(p1p.X, p1p.Y, 0),
                            new Point3(p1m.X, p1m.Y, 0),
                            new Point3(p0m1.X, p0m1.Y, 0),
                            new Point3(p0p1.X, p0p1.Y, 0),
                            new Point3(p1p1.X, p1p1.Y, 0),
                            new Point3(p1m1.X, p1m1.Y, 0)
                    };

                    // Triangles for the top, the end caps, the side walls down to Z = 0 and the
                    // floor, referring to vertices by their position in the array above.
                    indices = new int[]
                    {
                        2,1,0, 3,2,0,
                        0,1,4, 5,4,1,
                        2,3,6, 7,6,3,
                        4,5,12, 13,12,5,
                        6,7,14, 15,14,7,
                        0,4,8, 12,8,4,
                        8,3,0, 3,8,11,
                        11,7,3, 7,11,15,
                        9,5,1, 5,9,13,
                        1,2,9, 10,9,2,
                        2,6,10, 14,10,6,
                        12,9,8, 9,12,13,
                        8,9,10, 8,10,11,
                        14,11,10, 11,14,15
                    };
                }
                else
                {
                    // Tapered case, e.g. size 10 with p0 = (10,0,20) and p1 = (0,0,20): d =
                    // (1,0,0) and sideways is (0,-1,0), so p0m = (10,2,20) lies on the 4-wide top
                    // strip and p0d = (10,5,17) lies 5 out and n - thickness = 3 lower.
                    var d2 = d * thickness;
                    var p = new Point3(0, 0, n - thickness);

                    var p0m = p0 - d2;
                    var p0p = p0 + d2;
                    var p1p = p1 + d2;
                    var p1m = p1 - d2;
                    var p0d = p0 - point - p;
                    var p0u = p0 + point - p;
                    var p1u = p1 + point - p;
                    var p1d = p1 - point - p;
                    // Clamping keeps the flared points from going below Z = 0 when the edge sits
                    // lower than n - thickness.
                    if (p0d.Z < 0)
                        p0d.Z = 0;
                    if (p0u.Z < 0)
                        p0u.Z = 0;
                    if (p1u.Z < 0)
                        p1u.Z = 0;
                    if (p1d.Z < 0)
                        p1d.Z = 0;

                    var p0m1 = p0m + offset;
                    var p0p1 = p0p + offset;
                    var p1p1 = p1p - offset;
                    var p1m1 = p1m - offset;
                    var p0d1 = p0d + offset;
                    var p0u1 = p0u + offset;
                    var p1u1 = p1u - offset;
                    var p1d1 = p1d - offset;

                    // 24 vertices: the top strip and the flared ring, both also lengthened along
                    // the edge, then floor copies of the flared rings.
                    vertices = new Point3[]
                    {
                            p0m, p0p, p1p, p1m,
                            p0d, p0u, p1u, p1d,
                            p0m1, p0p1, p1p1, p1m1,
                            p0d1, p0u1, p1u1, p1d1,
                            new Point3(p0d.X, p0d.Y, 0),
                            new Point3(p0u.X, p0u.Y, 0),
                            new Point3(p1u.X, p1u.Y, 0),
                            new Point3(p1d.X, p1d.Y, 0),
                            new Point3(p0d1.X, p0d1.Y, 0),
                            new Point3(p0u1.X, p0u1.Y, 0),
                            new Point3(p1u1.X, p1u1.Y, 0),
                            new Point3(p1d1.X, p1d1.Y, 0)
                    };

                    indices = new int[]
                    {
                        2,1,0, 3,2,0,
                        0,1,8, 9,8,1,
                        2,3,10, 11,10,3,
                        4,3,0, 3,4,7,
                        1,2,5, 6,5,2,
                        8,4,0, 4,8,12,
                        1,5,9, 13,9,5,
                        3,7,11, 15,11,7,
                        10,6,2, 6,10,14,
                        16,7,4, 7,16,19,
                        5,6,17, 18,17,6,
                        4,12,16, 20,16,12,
                        17,13,5, 13,17,21,
                        19,15,7, 15,19,23,
                        6,14,18, 22,18,14,
                        9,13,21, 8,9,21,
                        21,12,8, 21,20,12,
                        22,14,10, 10,11,22,
                        11,15,22, 23,22,15,
                        16,17,18, 16,18,19,
                        20,17,16, 17,20,21,
                        22,19,18, 19,22,23
                    };
                }

                // Size is set to the width actually generated, which may differ from the width
                // given to the constructor.
                this.Vertices = vertices.ToList();
                this.Indices = TriangleIndices.IndicesFromArray(indices);
                this.Size = size;
                this.SupportOffset = true;
            }
        }

        /// <summary>
        /// Structure declaration.
        /// </summary>
        /// <param name="supportedEdge">Line of supported edge</param>
        /// <param name="size">Width of generated support</param>
        internal SupportEdgeStructure(Point3[] supportedEdge, float size)
        {
            // Invalid input leaves every field at its default, including Id and SupportedEdge.
            if (supportedEdge == null || supportedEdge.Length != 2 || size <= 0)
                return;

            this.SupportedEdge = supportedEdge;
            this.Id = Guid.NewGuid();
            this.Size = size;
        }
    }
}
