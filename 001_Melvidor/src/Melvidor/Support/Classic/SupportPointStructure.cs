/*
 * Builds the mesh for a support under a single point: a square box of side size, aligned with the
 * X and Y axes and centred on the point, running from the point's height down to Z = 0. The
 * constructor stores the point, and Generate fills Vertices and Indices only when a point was
 * accepted.
 */
namespace Melvidor.Support.Classic
{
    using System;
    using System.Linq;
    using Melvidor.Data;


    /// <summary>
    /// Define point support structure
    /// </summary>
    [Serializable]
    public class SupportPointStructure : SupportStructure
    {
        /// <summary>
        /// Supported point. <c>null</c> for no point
        /// </summary>
        public readonly Point3 SupportedPoint;

        /// <summary>Type of support structure</summary>
        protected override SupportKind Type
        {
            get { return SupportKind.Point; }
        }

        /// <summary>
        /// Generate geometry for support
        /// </summary>
        internal override void Generate(float size, bool withOffset)
        {
            // SupportedPoint is null when the constructor rejected its input, and then no geometry
            // is produced.
            if (this.SupportedPoint != null)
            {
                // E.g. size 4 at (10,10,5) puts the corners at X and Y 8 and 12, with the top at Z
                // 5.
                float n = size / 2f;
                var p1 = new Point3(this.SupportedPoint.X - n, this.SupportedPoint.Y - n, this.SupportedPoint.Z);
                var p2 = new Point3(this.SupportedPoint.X - n, this.SupportedPoint.Y + n, this.SupportedPoint.Z);
                var p3 = new Point3(this.SupportedPoint.X + n, this.SupportedPoint.Y + n, this.SupportedPoint.Z);
                var p4 = new Point3(this.SupportedPoint.X + n, this.SupportedPoint.Y - n, this.SupportedPoint.Z);

                // Top corners come first, then their copies on the floor in the same order, so
                // vertex i + 4 lies directly under vertex i.
                var vertices = new Point3[]
                {
                    p1, p2, p3, p4,
                    new Point3(p1.X, p1.Y, 0),
                    new Point3(p2.X, p2.Y, 0),
                    new Point3(p3.X, p3.Y, 0),
                    new Point3(p4.X, p4.Y, 0)
                };

                // Twelve triangles: the top, four walls and the floor.
                var indices = new int[]
                {
                    2,1,0, 3,2,0,
                    4,3,0, 3,4,7,
                    0,1,5, 5,4,0,
                    1,2,6, 6,5,1,
                    2,3,7, 7,6,2,
                    4,5,6, 4,6,7
                };

                this.Vertices = vertices.ToList();
                this.Indices = TriangleIndices.IndicesFromArray(indices);
                this.Size = size;
                this.SupportOffset = true;
            }
        }

        /// <summary>
        /// Structure declaration.
        /// </summary>
        /// <param name="supportedPoint">Supported point</param>
        /// <param name="size">Width of generated support</param>
        internal SupportPointStructure(Point3[] supportedPoint, float size)
        {
            // Requires an array of exactly one point and a positive size; otherwise every field
            // keeps its default.
            if (supportedPoint == null || supportedPoint.Length != 1 || size <= 0)
                return;

            this.SupportedPoint = supportedPoint[0];
            this.Id = Guid.NewGuid();
            this.Size = size;
        }
    }
}
