/*
 * Emits two points per segment. Kinds 10/20 fill the origin and 11/21 a second point. Once all
 * four coordinates arrive, in any order, both points are appended, the origin first.
 */
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;
using Melvidor.Data;

namespace PointPairGeometry
{
    public sealed class PointPairShape : ShapeBase
    {
        /// <summary>
        /// These flags track the second point's coordinates the same way isCompleted and isClosed
        /// track the origin's.
        /// </summary>
        private bool hasV1Y = false;
        private bool hasV1X = false;
        private Point3 _v1YX = new Point3();
        public PointPairShape()
        {
            shapeName = StringTable.GetMessage(38852);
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
                case 11:
                    _v1YX.X = (float)ParseScaled(record.Value);
                    hasV1X = true;
                    break;
                case 21:
                    _v1YX.Y = (float)ParseScaled(record.Value);
                    hasV1Y = true;
                    break;
            }
            #endregion
            if (isCompleted && isClosed && hasV1X && hasV1Y)
            {
                points.Add(GetOrigin());
                // Both stored points are replaced by new ones and all four flags cleared, so the
                // next four records build a new pair.
                origin = new Point3();
                isCompleted = isClosed = false;
                points.Add(_v1YX);
                _v1YX = new Point3();
                hasV1X = hasV1Y = false;
            }
        }
    }
}
