/*
 * Models a two-dimensional line segment on long coordinates with the geometry run on it: length,
 * bounding box, intersection, projection, distances, offsetting, scaling, rotation and conversion
 * to a PathSegment. Length is cached, and the StartPoint and EndPoint setters and the scaling
 * helpers mark that cache dirty so Length() recomputes it on its next call. Intersection passes
 * through a chain of static overloads that unpack segments into points and points into raw
 * coordinates before IntersectLines does the arithmetic. The distance and projection methods share
 * one approach: a dot product gives the point's parameter along the segment, and values outside
 * 0..1 fall back to the nearer endpoint. Reverse and BuildGeometry are virtual so a subclass can
 * carry extra data for each end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;


namespace LongGeometry.Segments
{
    public class Segment : ICloneable
    {
        private LongGeometry.LongPair startPoint;
        private LongGeometry.LongPair endPoint;
        /// <summary>
        /// True when cachedLength no longer matches the endpoints; Length() clears it after
        /// recomputing.
        /// </summary>
        private bool lengthDirty;
        private double cachedLength;
        /// <summary>
        /// Flipped by every Reverse() call, so it records whether the endpoints have been swapped
        /// an odd number of times.
        /// </summary>
        private bool reversed;
        private Printing.Extrusion.ExtrusionRole role;

        public bool Reversed
        {
            get
            {
                return reversed;
            }
            set
            {
                reversed = value;
            }
        }
        public LongGeometry.LongPair StartPoint
        {
            get
            {
                return startPoint;
            }
            set
            {
                startPoint = value;
                lengthDirty = true;
            }
        }
        public LongGeometry.LongPair EndPoint
        {
            get
            {
                return endPoint;
            }
            set
            {
                endPoint = value;
                lengthDirty = true;
            }
        }
        public Printing.Extrusion.ExtrusionRole Role
        {
            get
            {
                return role;
            }
            set
            {
                role = value;
            }
        }
        /// <summary>
        /// MinX, MinY, MaxX and MaxY give the segment's axis-aligned bounding box from the two
        /// endpoints.
        /// </summary>
        public long MinX
        {
            get
            {
                if (startPoint.First >= endPoint.First)
                {
                    return endPoint.First;
                }
                return startPoint.First;
            }
        }
        public long MinY
        {
            get
            {
                if (startPoint.Second >= endPoint.Second)
                {
                    return endPoint.Second;
                }
                return startPoint.Second;
            }
        }
        public long MaxX
        {
            get
            {
                if (startPoint.First <= endPoint.First)
                {
                    return endPoint.First;
                }
                return startPoint.First;
            }
        }
        public long MaxY
        {
            get
            {
                if (startPoint.Second <= endPoint.Second)
                {
                    return endPoint.Second;
                }
                return startPoint.Second;
            }
        }

        /// <summary>
        /// Leaves both endpoints at their default value and marks the length dirty, so the first
        /// Length() call computes it.
        /// </summary>
        public Segment()
        {
            role = Printing.Extrusion.ExtrusionRole.Unknown;
            lengthDirty = true;
        }
        /// <summary>
        /// Assigns through the property setters rather than the fields so the length cache is
        /// marked dirty.
        /// </summary>
        public Segment(LongGeometry.LongPair a, LongGeometry.LongPair b)
        {
            role = Printing.Extrusion.ExtrusionRole.Unknown;
            StartPoint = a;
            EndPoint = b;
        }
        /// <summary>
        /// Returns the cached Euclidean length and recomputes it only after an endpoint has
        /// changed.
        /// </summary>
        public double Length()
        {
            if (!lengthDirty)
            {
                return cachedLength;
            }
            cachedLength = PolygonGeometry.PolygonExtensions.DistanceTo(startPoint, endPoint);
            lengthDirty = false;
            return cachedLength;
        }
        public LongGeometry.LongPair? Intersect(Segment a, double b = 10000.0)
        {
            return IntersectSegments(this, a, b);
        }
        public static LongGeometry.LongPair? IntersectSegments(Segment a, Segment b, double c = 10000.0)
        {
            return IntersectPoints(a.StartPoint, a.EndPoint, b.StartPoint, b.EndPoint, c);
        }
        public static LongGeometry.LongPair? IntersectPoints(LongGeometry.LongPair a, LongGeometry.LongPair b, LongGeometry.LongPair c, LongGeometry.LongPair d, double e = 10000.0)
        {
            return IntersectLines(a.First, a.Second, b.First, b.Second, c.First, c.Second, d.First, d.Second, e);
        }
        /// <summary>
        /// Intersects segment (a,b)-(c,d) with segment (e,f)-(g,h) and returns the crossing point
        /// or null.
        /// </summary>
        public static LongGeometry.LongPair? IntersectLines(double a, double b, double c, double d, double e, double f, double g, double h, double i = 10000.0)
        {
            // Determinant of the two direction vectors; for (0,0)-(10,0) against (5,-5)-(5,5) it
            // is (-10)(-10) - 0 = 100.
            double j = (a - c) * (f - h) - (b - d) * (e - g);
            // A zero determinant means the lines are parallel or collinear, so no single crossing
            // point exists.
            if (j == 0.0)
            {
                return default(LongGeometry.LongPair?);
            }
            // X of the crossing of the infinite lines; in the example ((0)(0) - (-10)(50)) / 100 =
            // 5.
            double k = ((e - g) * (a * d - b * c) - (a - c) * (e * h - f * g)) / j;
            // The crossing must lie inside both segments' bounding boxes widened by i on each
            // side, so lines that cross up to i units beyond the ends still count.
            if (k < Math.Min(a, c) - i || k < Math.Min(e, g) - i)
            {
                return default(LongGeometry.LongPair?);
            }
            if (k > Math.Max(a, c) + i || k > Math.Max(e, g) + i)
            {
                return default(LongGeometry.LongPair?);
            }
            // Y of the crossing; in the example (-10)(0) / 100 = 0, giving (5,0).
            double num = ((f - h) * (a * d - b * c) - (b - d) * (e * h - f * g)) / j;
            if (num < Math.Min(b, d) - i || num < Math.Min(f, h) - i)
            {
                return default(LongGeometry.LongPair?);
            }
            if (num > Math.Max(b, d) + i || num > Math.Max(f, h) + i)
            {
                return default(LongGeometry.LongPair?);
            }
            // The coordinates are truncated toward zero when cast to long.
            return new LongGeometry.LongPair((long)k, (long)num);
        }
        /// <summary>
        /// Builds the copy through the two-point constructor, so the copy's length cache starts
        /// dirty.
        /// </summary>
        public object Clone()
        {
            return new Segment(StartPoint, EndPoint)
            {
                Reversed = Reversed
            };
        }
        /// <summary>
        /// Swaps the endpoints through the setters, which also marks the length cache dirty.
        /// </summary>
        public virtual void Reverse()
        {
            LongGeometry.LongPair a = EndPoint;
            LongGeometry.LongPair b = StartPoint;
            StartPoint = a;
            EndPoint = b;
            Reversed = !Reversed;
        }
        /// <summary>
        /// Rotates both endpoints about the origin by angle in radians and truncates the results to
        /// long.
        /// </summary>
        public void Rotate(double angle)
        {
            double sin = Math.Sin(angle);
            double cos = Math.Cos(angle);
            double startX = startPoint.First * cos - startPoint.Second * sin;
            double startY = startPoint.First * sin + startPoint.Second * cos;
            double endX = endPoint.First * cos - endPoint.Second * sin;
            double endY = endPoint.First * sin + endPoint.Second * cos;
            startPoint.First = (long)startX;
            startPoint.Second = (long)startY;
            endPoint.First = (long)endX;
            endPoint.Second = (long)endY;
        }
        /// <summary>
        /// The role text plus a table string is left-aligned in a 15-character field, followed by
        /// the start and end coordinates separated by table strings.
        /// </summary>
        public override string ToString()
        {
            return $"{Role.ToString() + StringResources.StringTable.GetMessage(32942),-15}{StringResources.StringTable.GetMessage(32948)}{StartPoint.First}{StringResources.StringTable.GetMessage(8092)}{StartPoint.Second}{StringResources.StringTable.GetMessage(32956)}{EndPoint.First}{StringResources.StringTable.GetMessage(8092)}{EndPoint.Second}{StringResources.StringTable.GetMessage(20944)}";
        }
        /// <summary>
        /// Both points are converted to Point3 with the same 1e7 factor that the tapered override
        /// also applies to widths.
        /// </summary>
        public virtual PathSegment BuildGeometry(Printing.Enums.ContourType a)
        {
            PathSegment pathSegment = new PathSegment(new Point3(StartPoint, 1e7), new Point3(EndPoint, 1e7), Role);
            pathSegment.SetTool(a);
            return pathSegment;
        }
        /// <summary>
        /// Returns the X on the segment's line at the given Y; for (0,0)-(10,20) and a = 10 the
        /// fraction is 0.5, giving X = 5.
        /// </summary>
        public long InterpolateX(long a)
        {
            if (StartPoint.First == EndPoint.First)
            {
                return StartPoint.First;
            }
            // Fraction of the way from the start Y to the end Y, computed in double to avoid
            // integer division.
            double num = (a - StartPoint.Second) / (double)(EndPoint.Second - StartPoint.Second);
            return StartPoint.First + (long)((EndPoint.First - StartPoint.First) * num);
        }
        /// <summary>
        /// Returns the Y on the segment's line at the given X, mirroring InterpolateX with the axes
        /// swapped.
        /// </summary>
        public long InterpolateY(long a)
        {
            if (StartPoint.Second == EndPoint.Second)
            {
                return StartPoint.Second;
            }
            double num = (a - StartPoint.First) / (double)(EndPoint.First - StartPoint.First);
            return StartPoint.Second + (long)((EndPoint.Second - StartPoint.Second) * num);
        }
        /// <summary>
        /// Returns the true Euclidean distance from the point to the nearest point of the segment.
        /// </summary>
        public double DistanceTo(LongGeometry.LongPair a)
        {
            double squaredLength = PolygonGeometry.PolygonExtensions.SquaredDistanceTo(StartPoint, EndPoint);
            // With long coordinates, a squared length below 0.0001 means the endpoints coincide,
            // so the segment is treated as a point.
            if (squaredLength < 0.0001)
            {
                return PolygonGeometry.PolygonExtensions.DistanceTo(a, StartPoint);
            }
            // Parameter t of the point's projection onto the segment's line: 0 at the start and 1
            // at the end.
            double projection = Point3.DotProduct(new Point3(a.First - StartPoint.First, a.Second - StartPoint.Second, 0.0), new Point3(EndPoint.First - StartPoint.First, EndPoint.Second - StartPoint.Second, 0.0)) / squaredLength;
            if (projection < 0.0)
            {
                return PolygonGeometry.PolygonExtensions.DistanceTo(a, StartPoint);
            }
            if (projection > 1.0)
            {
                return PolygonGeometry.PolygonExtensions.DistanceTo(a, EndPoint);
            }
            // The foot of the perpendicular is truncated to long before the distance is measured.
            LongGeometry.LongPair b = new LongGeometry.LongPair((long)(StartPoint.First + (EndPoint.First - StartPoint.First) * projection), (long)(StartPoint.Second + (EndPoint.Second - StartPoint.Second) * projection));
            return PolygonGeometry.PolygonExtensions.DistanceTo(a, b);
        }
        /// <summary>
        /// A point counts as near when it lies within 50 units of the segment.
        /// </summary>
        public bool IsNear(LongGeometry.LongPair a)
        {
            return DistanceTo(a) < 50.0;
        }
        /// <summary>
        /// Keeps the start fixed and moves the end along the same direction; length 100 with a =
        /// 250 gives a factor of 2.5.
        /// </summary>
        public void SetLength(double a)
        {
            double num = a / (double)Length();
            ScaleFromStart(num);
        }
        /// <summary>
        /// Scales about the midpoint so the total length becomes a, moving both ends outward or
        /// inward equally.
        /// </summary>
        public void Widen(double a)
        {
            double num = a / (double)Length();
            ScaleAboutCenter(num);
        }
        /// <summary>
        /// Each end moves by half the delta times (a - 1); for (0,0)-(100,0) with a = 2, halfDx =
        /// 50 and the result is (-50,0)-(150,0).
        /// </summary>
        private void ScaleAboutCenter(double a)
        {
            // Integer division truncates, so for odd deltas the new length can differ slightly
            // from the requested one.
            long halfDx = (EndPoint.First - StartPoint.First) / 2;
            long halfDy = (EndPoint.Second - StartPoint.Second) / 2;
            startPoint.First = (long)(StartPoint.First - halfDx * (a - 1.0));
            startPoint.Second = (long)(StartPoint.Second - halfDy * (a - 1.0));
            endPoint.First = (long)(EndPoint.First + halfDx * (a - 1.0));
            endPoint.Second = (long)(EndPoint.Second + halfDy * (a - 1.0));
            lengthDirty = true;
        }
        /// <summary>
        /// Scales the direction vector by a and places the end at start plus that vector; the start
        /// is not moved.
        /// </summary>
        private void ScaleFromStart(double a)
        {
            Point3 p = new Point3(EndPoint.First - StartPoint.First, EndPoint.Second - StartPoint.Second, 0.0);
            p.X *= a;
            p.Y *= a;
            p.Z *= a;
            endPoint.First = (long)(StartPoint.First + p.X);
            endPoint.Second = (long)(StartPoint.Second + p.Y);
            lengthDirty = true;
        }
        /// <summary>
        /// Returns the foot of the perpendicular from the point onto the segment, or null when it
        /// falls outside; if b is true, outside points clamp to the nearer endpoint instead.
        /// </summary>
        public LongGeometry.LongPair? ProjectPoint(LongGeometry.LongPair a, bool b = false)
        {
            double squaredLength = PolygonGeometry.PolygonExtensions.SquaredDistanceTo(StartPoint, EndPoint);
            // A zero-length segment has no direction, so null is returned even when b is true.
            if (squaredLength == 0.0)
            {
                return default(LongGeometry.LongPair?);
            }
            double projection = Point3.DotProduct2d(a.First - StartPoint.First, a.Second - StartPoint.Second, EndPoint.First - StartPoint.First, EndPoint.Second - StartPoint.Second) / squaredLength;
            if (projection < 0.0)
            {
                if (b)
                {
                    return StartPoint;
                }
                return default(LongGeometry.LongPair?);
            }
            if (projection > 1.0)
            {
                if (b)
                {
                    return EndPoint;
                }
                return default(LongGeometry.LongPair?);
            }
            return new LongGeometry.LongPair((long)(StartPoint.First + (EndPoint.First - StartPoint.First) * projection), (long)(StartPoint.Second + (EndPoint.Second - StartPoint.Second) * projection));
        }
        /// <summary>
        /// Returns a parallel copy shifted a units along the normal (dy, -dx)/length; (0,0)-(10,0)
        /// with a = 5 gives (0,-5)-(10,-5).
        /// </summary>
        public Segment Offset(double a)
        {
            double length = Length();
            double offsetY = a * (StartPoint.First - EndPoint.First) / length;
            double offsetX = a * (EndPoint.Second - StartPoint.Second) / length;
            double startX = StartPoint.First + offsetX;
            double endX = EndPoint.First + offsetX;
            double startY = StartPoint.Second + offsetY;
            double endY = EndPoint.Second + offsetY;
            return new Segment(new LongGeometry.LongPair(startX, startY), new LongGeometry.LongPair(endX, endY));
        }
        /// <summary>
        /// Integer division truncates each coordinate toward zero; (1,1)-(2,2) gives (1,1).
        /// </summary>
        public LongGeometry.LongPair Midpoint()
        {
            return new LongGeometry.LongPair((StartPoint.First + EndPoint.First) / 2, (StartPoint.Second + EndPoint.Second) / 2);
        }
        /// <summary>
        /// Returns the squared distance, because that is what DistanceToPointWithClosest returns.
        /// </summary>
        public double DistanceToPoint(LongGeometry.LongPair a)
        {
            LongGeometry.LongPair b;
            return DistanceToPointWithClosest(a, out b);
        }
        /// <summary>
        /// Returns the squared distance from the point to the segment and writes the nearest point
        /// of the segment into b.
        /// </summary>
        public double DistanceToPointWithClosest(LongGeometry.LongPair a, out LongGeometry.LongPair b)
        {
            double squaredLength = PolygonGeometry.PolygonExtensions.SquaredDistanceTo(StartPoint, EndPoint);
            // A zero-length segment reduces to its start point.
            if (squaredLength == 0.0)
            {
                b = StartPoint;
                return PolygonGeometry.PolygonExtensions.SquaredDistanceTo(a, StartPoint);
            }
            double projection = Point3.DotProduct2d(new Point3(a.First - StartPoint.First, a.Second - StartPoint.Second, 0.0), new Point3(EndPoint.First - StartPoint.First, EndPoint.Second - StartPoint.Second, 0.0)) / squaredLength;
            if (projection < 0.0)
            {
                b = StartPoint;
                return PolygonGeometry.PolygonExtensions.SquaredDistanceTo(a, StartPoint);
            }
            if (projection > 1.0)
            {
                b = EndPoint;
                return PolygonGeometry.PolygonExtensions.SquaredDistanceTo(a, EndPoint);
            }
            b = new LongGeometry.LongPair((long)(StartPoint.First + (EndPoint.First - StartPoint.First) * projection), (long)(StartPoint.Second + (EndPoint.Second - StartPoint.Second) * projection));
            return PolygonGeometry.PolygonExtensions.SquaredDistanceTo(a, b);
        }
        /// <summary>
        /// Returns the four corners of a rectangle extending a units to each side of the segment,
        /// in order around it: start plus normal, start minus normal, end minus normal, end plus
        /// normal.
        /// </summary>
        public List<LongGeometry.LongPair> GetOffsetCorners(int a)
        {
            // The angle is chosen so that sine and cosine give the same normal that Offset uses;
            // (0,0)-(10,0) with a = 5 gives d = pi and corners (0,-5), (0,5), (10,5), (10,-5).
            double d = Math.Atan2(-StartPoint.Second + EndPoint.Second, StartPoint.First - EndPoint.First);
            double offsetX = (double)Math.Sin(d) * a;
            double offsetY = (double)Math.Cos(d) * a;
            return new List<LongGeometry.LongPair>
            {
                new LongGeometry.LongPair(new LongGeometry.LongPair(StartPoint.First + offsetX, StartPoint.Second + offsetY)),
            new LongGeometry.LongPair(new LongGeometry.LongPair(StartPoint.First - offsetX, StartPoint.Second - offsetY)),
            new LongGeometry.LongPair(new LongGeometry.LongPair(EndPoint.First - offsetX, EndPoint.Second - offsetY)),
            new LongGeometry.LongPair(new LongGeometry.LongPair(EndPoint.First + offsetX, EndPoint.Second + offsetY))
            };
        }
        /// <summary>
        /// Returns 0 when Intersect reports a crossing, which uses the default 10000-unit
        /// tolerance.
        /// </summary>
        public double DistanceToSegment(Segment a)
        {
            if (Intersect(a).HasValue)
            {
                return 0.0;
            }
            // The four endpoint-to-segment values are squared distances, so the square root of
            // their minimum is the Euclidean gap between the segments.
            return Math.Sqrt(new double[4]
            {
                DistanceToPoint(a.StartPoint),
                DistanceToPoint(a.EndPoint),
                a.DistanceToPoint(StartPoint),
                a.DistanceToPoint(EndPoint)
            }.Min());
        }
    }
}
