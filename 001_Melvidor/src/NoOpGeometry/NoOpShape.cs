/*
 * Shape that only takes a name from the string table; Generate ignores every record, so this class
 * never adds to its point list.
 */
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;
using Melvidor.Data;

namespace NoOpGeometry
{
    public class NoOpShape : ShapeBase
    {
        public NoOpShape()
        {
            shapeName = StringTable.GetMessage(38836);
        }
        public override List<Melvidor.Data.Point3> GetPoints() => points;
        public override void Generate(LineRecord record)
        {
            /* Do nothing  */
        }
    }
}
