/*
 * Shape that ignores every record and returns a new, empty point list on each GetPoints call.
 */
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using Melvidor.Data;

namespace EmptyGeometry
{
    public sealed class EmptyShape : ShapeBase
    {
        public override List<Point3> GetPoints() => new List<Point3>();
        public override void Generate(LineRecord record)
        {
        }
    }
}
