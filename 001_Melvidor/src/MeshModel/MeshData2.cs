/*
 * Holds a mesh as a list of points and a list of triangles that index into it. The getters hand
 * out the live lists, so callers such as Extrude grow a mesh in place. The second constructor
 * keeps the lists it is given rather than copying them.
 */
using Melvidor.Data;
using System.Collections.Generic;

namespace MeshModel
{
    public class MeshData2
    {
        private readonly List<Point3> points;
        private readonly List<TriangleIndices> indices;

        public List<Point3> GetPoints() { return points; }
        public List<TriangleIndices> GetTriangles() { return indices; }

        /// <summary>
        /// Both constructors are internal, so only code in this assembly can create a mesh.
        /// </summary>
        internal MeshData2()
        {
            points = new List<Point3>();
            indices = new List<TriangleIndices>();
        }

        internal MeshData2(List<Point3> points, List<TriangleIndices> indices)
        {
            this.points = points;
            this.indices = indices;
        }
    }
}
