/*
 * Collects an origin (kinds 10 and 20) and a value (kind 40) from records and, once all three are
 * present, emits a full circle by calling AddPolarPoint every 4 degrees.
 */
using System;
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;
using Melvidor.Data;

namespace CircleGeometry
{
    public sealed class CircleShape : ShapeBase
    {
        /// <summary>
        /// Null until a kind-40 record arrives; no circle is written while it is null.
        /// </summary>
        private double? _angle;

        public CircleShape()
        {
            shapeName = StringTable.GetMessage(38820);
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
                case 40:
                    _angle = ParseScaled(record.Value);
                    break;
            }
            #endregion
            if (isCompleted && isClosed && _angle != null)
            {
                WritePath_Record_B();
            }
        }
        /// <summary>
        /// Type B Path Record
        /// </summary>
        private void WritePath_Record_B()
        {
            // Runs 0, 4, ..., 360, which is 91 calls, with the last one at 360 repeating the
            // starting angle.
            for (double degree = 0; degree <= 360; degree += 4)
            {
                AddPolarPoint(degree, _angle);
            }
        }
    }
}
