/*
 * Covers polylines with the cells of a lattice formed by two families of evenly spaced parallel
 * lines. The constructor fixes each family's ratio and spacing, then derives two integer step
 * vectors from one reference cell. TraceRoutes splits each polyline into segments. ProcessSegment
 * locates the start cell with GetIntCoordOP and walks from cell to neighbour along the segment,
 * through NextCell and the shift methods. All visited cells, as four-corner polygons, go to a
 * PathBuilder, whose output set is returned.
 */
using Clipping;
using PolygonSets;
using PolygonPaths;
using System;
using System.Collections.Generic;
using LongGeometry.Segments;
using LongGeometry;
using PolygonGeometry;

namespace TileGrid
{
    public class TileLattice
    {
        /// <summary>
        /// Each family is the set of lines Second + ratio*First = k*scale for integer k.
        /// </summary>
        private double _prHScale;
        private double _prHRatio;
        private double _prVScale;
        private double _prVRatio;

        /// <summary>
        /// Offsets between adjacent cells: the column step moves one H spacing along a V line, the
        /// row step one V spacing along an H line. The row step's Second part is stored negated, so
        /// the shift methods apply it with the opposite sign to its First part.
        /// </summary>
        private long _rowStepFirst;
        private long _rowStepSecond;
        private long _columnStepFirst;
        private long _columnStepSecond;

        /// <summary>
        /// C'tor
        /// </summary>
        public TileLattice
        (
            float prHSlope,
            float prHIntercept,
            float prVSlope,
            float prVIntercept
        )
        {
            var prAngle = (90F + prHSlope) *
                Math.PI / 180.0;
            // Dividing by the cosine makes the perpendicular gap between neighbouring lines equal
            // to prHIntercept*1E+07 + 1E+04. Lines Second + r*First = c1 and c2 lie |c1 -
            // c2|/sqrt(1 + r*r) apart, and with r = tan(angle) that is |c1 - c2|*|cos(angle)|.
            _prHScale =
                (prHIntercept * 1E+07F + 1E+04) /
                    Math.Cos(prAngle);
            _prHRatio = Math.Tan(prAngle);

            prAngle = (90F + prVSlope) *
                Math.PI / 180.0;
            _prVScale = (prVIntercept * 1E+07F + 1E+04) /
                Math.Cos(prAngle);
            _prVRatio = Math.Tan(prAngle);

            // GetIntCoordOP reads the four values set above, so this call must come after them.
            // Corners 1 and 2 differ only in their V line, and corners 0 and 1 only in their H
            // line, so their differences are the cell's side vectors.
            LongPair[] cd = GetIntCoordOP(new LongPair(10000000L, 10000000L));

            _rowStepFirst =
                cd[1].First - cd[2].First;

            _rowStepSecond =
                cd[2].Second - cd[1].Second;

            _columnStepFirst =
                cd[0].First - cd[1].First;

            _columnStepSecond =
                cd[0].Second - cd[1].Second;
        }

        /// <summary>
        /// TraceRoutes
        /// </summary>
        public PolygonSet TraceRoutes(PolygonSet curve_)
        {
            var iCurr = new PolygonSet(0);
            var curveProjected =
                new LinkedList<Polygon2>();

            // A polyline with fewer than two points yields no segment and adds no cell.
            foreach (var curvescurves in curve_)
            {
                for (var i = 1;
                     i < curvescurves.Count;
                     ++i)
                {
                    var seg_ =
                        new Segment(
                            curvescurves[i - 1],
                            curvescurves[i]);

                    // Ordering the endpoints by First puts every segment in the same direction.
                    if
                    (
                        seg_.StartPoint.First >
                        seg_.EndPoint.First
                    )
                    {
                        seg_.Reverse();
                    }

                    // Cells from every segment share one list, so a cell reached by two segments
                    // can appear more than once.
                    ProcessSegment(seg_, ref curveProjected);
                }
            }

            var builder = new PathBuilder();

            foreach (var cp in curveProjected)
            {
                builder.AddPath(cp);
            }

            // iCurr is handed to Execute and then returned, so the result is whatever Execute
            // writes into it.
            builder.Execute
            (
                Clipper2Lib.ClipType.Difference,
                iCurr,
                Clipper2Lib.FillRule.NonZero
            );

            return iCurr;
        }

        #region Local Functions

        /// <summary>
        /// ProcessSegment
        /// </summary>
        private void ProcessSegment
        (
            Segment segIn,
            ref LinkedList<Polygon2> curveProjected
        )
        {
            var lineString_ =
                PolygonExtensions.ToPath(
                    GetIntCoordOP(segIn.StartPoint));

            var yStringQz =
                PolygonExtensions.ToPath(
                    GetIntCoordOP(segIn.EndPoint));

            curveProjected.AddLast(lineString_);

            // Equal first corners mean both end points lie in the same cell, so only that cell is
            // added.
            if (yStringQz[0] == lineString_[0])
            {
                return;
            }

            var current = lineString_;
            bool crossed;
            // A straight segment moves one way across each family of lines, so it leaves a cell
            // only through one of the two edges ahead of it, and through the one it meets first:
            // near their shared corner the tolerance of the test reports the other one too. The
            // edges behind are never tested, so no cell is entered twice.
            var dx = segIn.EndPoint.First - segIn.StartPoint.First;
            var dy = segIn.EndPoint.Second - segIn.StartPoint.Second;
            // Each test takes the direction's change in one family's level value, divided by the
            // scale so a negative cosine flips the sign. A positive result heads toward the
            // ceiling lines (edges 10, 30), otherwise toward the floor lines (edges 23, 12).
            // Example: dx = 0, dy = 5 and a positive _prVScale give 5/_prVScale > 0, so edge 10.
            int[] edges =
            {
                (dy + _prVRatio * dx) / _prVScale > 0 ? 10 : 23,
                (dy + _prHRatio * dx) / _prHScale > 0 ? 30 : 12
            };

            do
            {
                // exit stays 0 when neither edge is hit, which ends the walk; NextCell is only
                // called with a hit edge.
                var exit = 0;
                var exitDistance = double.MaxValue;

                foreach (var edge in edges)
                {
                    // Edge 10 joins corners 1 and 0, edge 23 corners 2 and 3, and so on. The last
                    // argument is a tolerance passed to the intersection test. Crossings within
                    // it count as hits.
                    var hit = Segment.IntersectPoints(
                        segIn.StartPoint, segIn.EndPoint,
                        current[edge / 10], current[edge % 10], 10000.0);

                    // Measuring from the segment's start makes the nearest hit the first crossing
                    // met along the segment.
                    var distance = hit.HasValue ? segIn.StartPoint.DistanceTo(hit.Value) : double.MaxValue;
                    if (distance < exitDistance)
                    {
                        exit = edge;
                        exitDistance = distance;
                    }
                }

                crossed = exit != 0;
                if (crossed)
                {
                    // The neighbour is built by a fixed integer step rather than recomputed, so
                    // every cell of a walk shares the reference cell's rounding.
                    current = NextCell(current, exit);
                    curveProjected.AddLast(current);
                }
            } while (crossed);
        }

        /// <summary>
        /// GetIntCoordOP
        /// </summary>
        private LongPair[]
            GetIntCoordOP(LongPair p)
        {
            // Dividing the level value by the scale and taking ceiling and floor picks the two
            // bounding H lines. Example: scale 100, value 250 gives lines at 300 and 200. A point
            // exactly on a line gets equal ceiling and floor, a cell of zero width in that family.
            var tempEdge0 =
                p.Second + _prHRatio * p.First;

            var tempEdge0Cieling =
                Math.Ceiling(tempEdge0 / _prHScale) *
                    _prHScale;

            var tempEdge0Floor =
                Math.Floor(tempEdge0 / _prHScale) *
                    _prHScale;

            var tempEdge2 =
                p.Second + _prVRatio * p.First;

            var tempEdge2Cieling =
                Math.Ceiling(tempEdge2 / _prVScale) *
                    _prVScale;

            var tempEdge2Floor =
                Math.Floor(tempEdge2 / _prVScale) *
                    _prVScale;

            // Corner order: 0 = H ceiling with V ceiling, 1 = H floor with V ceiling, 2 = both
            // floors, 3 = H ceiling with V floor. The edge codes and shift methods depend on this
            // order.
            var a2Pt = new LongPair[4];

            // Each corner solves Second + hRatio*First = h and Second + vRatio*First = v, giving
            // First = (h - v)/iDeno and Second = (hRatio*v - vRatio*h)/iDeno, rounded. iDeno is
            // zero when both slopes are equal.
            var iDeno = _prHRatio - _prVRatio;

            var qDecOrd = Math.Round
            (
                (tempEdge0Cieling -
                    tempEdge2Cieling) / iDeno
            );

            var temp2Edge0 = Math.Round
            (
                (_prHRatio * tempEdge2Cieling -
                    _prVRatio * tempEdge0Cieling) / iDeno
            );

            a2Pt[0] = new LongPair(qDecOrd, temp2Edge0);

            qDecOrd = Math.Round
            (
                (tempEdge0Floor - tempEdge2Cieling) /
                    iDeno
            );

            temp2Edge0 = Math.Round
            (
                (_prHRatio * tempEdge2Cieling -
                    _prVRatio * tempEdge0Floor) / iDeno
            );

            a2Pt[1] = new LongPair(qDecOrd, temp2Edge0);

            qDecOrd = Math.Round
            (
                (tempEdge0Floor - tempEdge2Floor) /
                    iDeno
            );

            temp2Edge0 = Math.Round
            (
                (_prHRatio * tempEdge2Floor -
                    _prVRatio * tempEdge0Floor) /
                        iDeno
            );

            a2Pt[2] = new LongPair(qDecOrd, temp2Edge0);

            qDecOrd = Math.Round
            (
                (tempEdge0Cieling -
                    tempEdge2Floor) / iDeno
            );

            temp2Edge0 = Math.Round
            (
                (_prHRatio * tempEdge2Floor -
                    _prVRatio * tempEdge0Cieling) / iDeno
            );

            a2Pt[3] =
                new LongPair(qDecOrd, temp2Edge0);

            return a2Pt;
        }

        /// <summary>
        /// NextCell
        /// </summary>
        private Polygon2 NextCell
        (
            Polygon2 a2Fs,
            int edge
        )
        {
            // The code names the two corners of the crossed side; any other value throws.
            switch (edge)
            {
                case 10:

                    return ShiftAcrossEdge10(a2Fs);

                case 12:

                    return ShiftAcrossEdge12(a2Fs);

                case 23:

                    return ShiftAcrossEdge23(a2Fs);

                case 30:

                    return ShiftAcrossEdge30(a2Fs);

                default:

                    throw new Exception();
            }
        }

        /// <summary>
        /// ShiftAcrossEdge30
        /// </summary>
        private Polygon2 ShiftAcrossEdge30(Polygon2 a)
        {
            // Old corners 0 and 3 become the new H-floor corners 1 and 2; new corners 0 and 3 lie
            // one column step beyond.
            return new Polygon2(0)
            {
                new LongPair(
                    a[0].First + _columnStepFirst,
                    a[0].Second + _columnStepSecond),
                new LongPair(a[0].First, a[0].Second),
                new LongPair(a[3].First, a[3].Second),
                new LongPair(
                    a[3].First + _columnStepFirst,
                    a[3].Second + _columnStepSecond)
            };
        }

        /// <summary>
        /// ShiftAcrossEdge23
        /// </summary>
        private Polygon2 ShiftAcrossEdge23(Polygon2 a)
        {
            // Old corners 3 and 2 become new corners 0 and 1; new corners 2 and 3 lie one row step
            // back.
            return new Polygon2(0)
            {
                new LongPair(a[3].First, a[3].Second),
                new LongPair(a[2].First, a[2].Second),
                new LongPair(
                    a[2].First - _rowStepFirst,
                    a[2].Second + _rowStepSecond),
                new LongPair(
                    a[3].First - _rowStepFirst,
                    a[3].Second + _rowStepSecond)
            };
        }

        /// <summary>
        /// ShiftAcrossEdge12
        /// </summary>
        private Polygon2 ShiftAcrossEdge12(Polygon2 a)
        {
            // Old corners 1 and 2 become new corners 0 and 3; new corners 1 and 2 lie one column
            // step back.
            return new Polygon2(0)
            {
                new LongPair(a[1].First, a[1].Second),
                new LongPair(
                    a[1].First - _columnStepFirst,
                    a[1].Second - _columnStepSecond),
                new LongPair(
                    a[2].First - _columnStepFirst,
                    a[2].Second - _columnStepSecond),
                new LongPair(a[2].First, a[2].Second)
            };
        }

        /// <summary>
        /// ShiftAcrossEdge10
        /// </summary>
        private Polygon2 ShiftAcrossEdge10(Polygon2 a)
        {
            // Old corners 1 and 0 become new corners 2 and 3; new corners 0 and 1 lie one row step
            // ahead.
            return new Polygon2(0)
            {
                new LongPair(
                    a[0].First + _rowStepFirst,
                    a[0].Second - _rowStepSecond),
                new LongPair(
                    a[1].First + _rowStepFirst,
                    a[1].Second - _rowStepSecond),
                new LongPair(a[1].First, a[1].Second),
                new LongPair(a[0].First, a[0].Second)
            };
        }

        #endregion
    }
}
