/*
 * Turns kind/value records into arc points. Kinds 10 and 20 give the origin, 40 a value passed
 * with each angle, and 50 and 51 the start and end angles. Once all five have arrived, in any
 * order, it steps from start to end through AddPolarPoint and then clears its state for the next
 * arc.
 */
using System;
using System.Collections.Generic;
using App.Geometry.Shapes;
using Geometry.Mesh;
using StringResources;

namespace ArcGeometry
{
    public sealed class CircleArcShape : ShapeBase
    {
        /// <summary>
        /// Nullable so that a value not yet received differs from a received zero; all three go
        /// back to null after each arc.
        /// </summary>
        private double? _angle;
        private double? _startAngle;
        private double? _endAngle;
        public CircleArcShape()
        {
            shapeName = StringTable.GetMessage(38810);
            _angle = null;
            _startAngle = null;
            _endAngle = null;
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
                case 50:
                    _startAngle = ParseScaled(record.Value);
                    break;
                case 51:
                    _endAngle = ParseScaled(record.Value);
                    break;
            }
            #endregion
            // The flags set by kinds 10 and 20 mark that X and Y arrived, so the arc is written on
            // whichever of the five records comes last.
            if (isCompleted && isClosed && _angle != null && _startAngle != null && _endAngle != null)
            {
                WritePath_Record_ATYPE();
            }
        }
        /// <summary>
        /// Type A Path Record
        /// </summary>
        private void WritePath_Record_ATYPE()
        {
            double startAngle = _startAngle.Value;
            // An arc that wraps past 0 gets an end above 360: start 350 and end 10 give 350 + (360
            // - 350) + 10 = 370.
            double endAngle = _startAngle.Value <= _endAngle.Value ? _endAngle.Value : _startAngle.Value + (360 - _startAngle.Value) + _endAngle.Value;
            double angle = startAngle;
            for (; angle <= endAngle; angle += 4)
            {
                AddPolarPoint(angle, _angle);
            }
            // The loop only exits once angle exceeds endAngle, so this always adds a last point
            // exactly at the end; start 0 and end 10 give 0, 4, 8, then 10.
            if (angle > endAngle)
            {
                angle = endAngle;
                AddPolarPoint(angle, _angle);
            }
            EndRecord_ATYPE();
        }
        /// <summary>
        /// End of Type A record
        /// </summary>
        private void EndRecord_ATYPE()
        {
            isCompleted = isClosed = false;
            _endAngle = _startAngle = _angle = null;
        }
    }
}
