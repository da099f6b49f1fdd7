/*
 * Emits one point per X/Y pair. Kinds 10 and 20 fill the origin, and once both have arrived the
 * origin is added to the point list.
 */
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;
using Melvidor.Data;

namespace PointGeometry
{
    public sealed class PointShape : ShapeBase
    {
        public PointShape()
        {
            shapeName = StringTable.GetMessage(38864);
        }
        public override List<Melvidor.Data.Point3> GetPoints() => points;
        public override void Generate(LineRecord record)
        {
            #region Record Mapping Rules
            switch (record.Kind)
            {
                case 10:
                    origin.X = (float)ParseScaled(record.Value);
                    isCompleted = true;
                    break;
                case 20:
                    origin.Y = (float)ParseScaled(record.Value);
                    isClosed = true;
                    break;
            }
            #endregion
            if (isCompleted && isClosed)
            {
                GetPoints().Add(origin);
                // Starts a fresh origin and clears both flags, so the next pair begins from
                // scratch and cannot reuse a coordinate from this one.
                origin = new Point3();
                isCompleted = isClosed = false;
            }
        }
    }
}
