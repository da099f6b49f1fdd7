/*
 * Models a straight segment between two mutable Point3 endpoints and supplies the geometry the
 * path classes build on: length, heading, line intersection, projection of a point, resizing,
 * rotation and slicing by Z. Heading, intersection, projection and equality read only X and Y,
 * while resizing and PointAtZ also use Z. Rotate, ResizeFromEnd and ScaleFromStart write into the
 * endpoint objects in place. Derived classes override Clone, Reverse, Equals and GetHashCode to
 * carry their own data.
 */
using System;

public class PlanarSegment : ICloneable
{
    public Melvidor.Data.Point3 StartPoint;

    public Melvidor.Data.Point3 EndPoint;

    public PlanarSegment(Melvidor.Data.Point3 start, Melvidor.Data.Point3 end)
    {
        StartPoint = start;
        EndPoint = end;
    }

    /// <summary>
    /// Builds fresh Point3 objects from other's coordinates, so the copy never shares endpoints
    /// with other and in-place edits such as Rotate on one leave the other alone.
    /// </summary>
    protected PlanarSegment(PlanarSegment other)
    {
        StartPoint = new Melvidor.Data.Point3(other.StartPoint.X, other.StartPoint.Y, other.StartPoint.Z);
        EndPoint = new Melvidor.Data.Point3(other.EndPoint.X, other.EndPoint.Y, other.EndPoint.Z);
    }

    public double Length()
    {
        return StartPoint.Distance2(EndPoint);
    }

    public double LengthSquared()
    {
        return StartPoint.Distance2Squared(EndPoint);
    }

    /// <summary>
    /// Solves S1 + t*d1 = S2 + u*d2, with firstRatio as t and secondRatio as u. The denominator is
    /// the cross product of the two directions, so zero means parallel or collinear, which is
    /// reported as no intersection. Strict mode accepts t and u in [0,1], and relaxed mode
    /// stretches each segment by a tenth of its length at both ends.
    /// </summary>
    protected static bool SegmentsIntersect(PlanarSegment first, PlanarSegment second, bool relaxed)
    {
        double denominator = (second.EndPoint.Y - second.StartPoint.Y) * (first.EndPoint.X - first.StartPoint.X) - (second.EndPoint.X - second.StartPoint.X) * (first.EndPoint.Y - first.StartPoint.Y);
        double firstNumerator = (second.EndPoint.X - second.StartPoint.X) * (first.StartPoint.Y - second.StartPoint.Y) - (second.EndPoint.Y - second.StartPoint.Y) * (first.StartPoint.X - second.StartPoint.X);
        double secondNumerator = (first.EndPoint.X - first.StartPoint.X) * (first.StartPoint.Y - second.StartPoint.Y) - (first.EndPoint.Y - first.StartPoint.Y) * (first.StartPoint.X - second.StartPoint.X);
        if (denominator == 0.0)
        {
            return false;
        }

        double firstRatio = firstNumerator / denominator;
        double secondRatio = secondNumerator / denominator;
        if (relaxed)
        {
            return firstRatio >= -0.1 && firstRatio <= 1.1 && secondRatio >= -0.1 && secondRatio <= 1.1;
        }

        return firstRatio >= 0.0 && firstRatio <= 1.0 && secondRatio >= 0.0 && secondRatio <= 1.0;
    }

    /// <summary>
    /// Uses the same solution as SegmentsIntersect, but relaxed mode stretches each segment by half
    /// its length, and on success it writes the point on first at firstRatio. Example: (0,0)-(2,0)
    /// against (1,-1)-(1,1) gives denominator 4, both ratios 0.5, and the point (1,0). The outputs
    /// come Y then X, and both stay double.MaxValue on failure.
    /// </summary>
    protected static bool ComputeIntersection(PlanarSegment first, PlanarSegment second, out double intersectionY, out double intersectionX, bool relaxed)
    {
        double denominator = (second.EndPoint.Y - second.StartPoint.Y) * (first.EndPoint.X - first.StartPoint.X) - (second.EndPoint.X - second.StartPoint.X) * (first.EndPoint.Y - first.StartPoint.Y);
        double firstNumerator = (second.EndPoint.X - second.StartPoint.X) * (first.StartPoint.Y - second.StartPoint.Y) - (second.EndPoint.Y - second.StartPoint.Y) * (first.StartPoint.X - second.StartPoint.X);
        double secondNumerator = (first.EndPoint.X - first.StartPoint.X) * (first.StartPoint.Y - second.StartPoint.Y) - (first.EndPoint.Y - first.StartPoint.Y) * (first.StartPoint.X - second.StartPoint.X);
        intersectionY = double.MaxValue;
        intersectionX = double.MaxValue;
        if (denominator == 0.0)
        {
            return false;
        }

        double firstRatio = firstNumerator / denominator;
        double secondRatio = secondNumerator / denominator;
        if (relaxed)
        {
            if (firstRatio >= -0.5 && firstRatio <= 1.5 && secondRatio >= -0.5 && secondRatio <= 1.5)
            {
                intersectionX = first.StartPoint.X + firstRatio * (first.EndPoint.X - first.StartPoint.X);
                intersectionY = first.StartPoint.Y + firstRatio * (first.EndPoint.Y - first.StartPoint.Y);
                return true;
            }

            return false;
        }

        if (firstRatio >= 0.0 && firstRatio <= 1.0 && secondRatio >= 0.0 && secondRatio <= 1.0)
        {
            intersectionX = first.StartPoint.X + firstRatio * (first.EndPoint.X - first.StartPoint.X);
            intersectionY = first.StartPoint.Y + firstRatio * (first.EndPoint.Y - first.StartPoint.Y);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Copies coordinates into new Point3 objects, so the clone is detached from this segment.
    /// </summary>
    public virtual object Clone()
    {
        Melvidor.Data.Point3 start = new Melvidor.Data.Point3(StartPoint.X, StartPoint.Y, StartPoint.Z);
        Melvidor.Data.Point3 end = new Melvidor.Data.Point3(EndPoint.X, EndPoint.Y, EndPoint.Z);
        return new PlanarSegment(start, end);
    }

    /// <summary>
    /// Compares X and Y of both ends in order, so Z is ignored and a reversed segment is not equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        PlanarSegment segment = obj as PlanarSegment;
        if (segment == null)
        {
            return false;
        }

        return StartPoint.X == segment.StartPoint.X && StartPoint.Y == segment.StartPoint.Y && EndPoint.X == segment.EndPoint.X && EndPoint.Y == segment.EndPoint.Y;
    }

    /// <summary>
    /// Gives the angle in radians from the +Y axis toward +X, because the X delta is Atan2's first
    /// argument. A segment pointing along +X gives π/2, and one pointing along -Y gives π.
    /// </summary>
    public double Heading()
    {
        return Math.Atan2(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y);
    }

    /// <summary>
    /// Folds the heading into [0, π) so opposite directions match. A negative heading gets π added,
    /// so -π/2 becomes π/2, and a heading within about 0.0001 of π becomes 0.
    /// </summary>
    public double NormalizedHeading()
    {
        double heading = Heading();
        if (!(Math.Abs(heading - Math.PI) < 9.999999747378752E-05))
        {
            if (!(heading < 0.0))
            {
                return heading;
            }

            return heading + Math.PI;
        }

        return 0.0;
    }

    public bool Intersects(PathSegment pathPart, bool relaxed = false)
    {
        return SegmentsIntersect(this, pathPart, relaxed);
    }

    /// <summary>
    /// Places the point using this segment's ratio, since this segment is passed as first.
    /// </summary>
    public bool TryIntersect(PathSegment pathPart, out double cutY, out double cutX, bool relaxed = false)
    {
        return ComputeIntersection(this, pathPart, out cutY, out cutX, relaxed);
    }

    public virtual void Reverse()
    {
        Melvidor.Data.Point3 oldEnd = EndPoint;
        Melvidor.Data.Point3 oldStart = StartPoint;
        StartPoint = oldEnd;
        EndPoint = oldStart;
    }

    /// <summary>
    /// Rotates both endpoints about the origin by alpha radians, counterclockwise in the XY plane,
    /// leaving Z unchanged. With alpha = π/2, (1,0) goes to (0,1).
    /// </summary>
    public void Rotate(double alpha)
    {
        double cos = Math.Cos(alpha);
        double sin = Math.Sin(alpha);
        // The old coordinates are saved first because the new Y needs the old X after StartPoint.X
        // has been overwritten.
        double x = StartPoint.X;
        double y = StartPoint.Y;
        StartPoint.X = x * cos - y * sin;
        StartPoint.Y = x * sin + y * cos;
        x = EndPoint.X;
        y = EndPoint.Y;
        EndPoint.X = x * cos - y * sin;
        EndPoint.Y = x * sin + y * cos;
    }

    /// <summary>
    /// Measures the distance to the infinite line through the segment, using the unclamped
    /// projection. A zero-length segment falls back to the distance to StartPoint.
    /// </summary>
    public double DistanceToLine(Melvidor.Data.Point3 point)
    {
        double lengthSquared = StartPoint.Distance2Squared(EndPoint);
        if (lengthSquared == 0.0)
        {
            return point.Distance2(StartPoint);
        }

        double offsetX = point.X - StartPoint.X;
        double offsetY = point.Y - StartPoint.Y;
        double directionX = EndPoint.X - StartPoint.X;
        double directionY = EndPoint.Y - StartPoint.Y;
        double ratio = (offsetX * directionX + offsetY * directionY) / lengthSquared;
        Melvidor.Data.Point3 projection = new Melvidor.Data.Point3(StartPoint.X + directionX * ratio, StartPoint.Y + directionY * ratio, 0.0);
        return point.Distance2(projection);
    }

    /// <summary>
    /// Projects point onto the segment at ratio t = (offset · direction) / length². Outside [0,1]
    /// it returns null, or with limit the nearer endpoint object. Example: for (0,0)-(4,0), point
    /// (1,3) gives t = 0.25 and (1,0), while (-2,1) gives t = -0.5. A zero-length segment returns
    /// StartPoint, and an interior result has Z 0.
    /// </summary>
    public Melvidor.Data.Point3 ClosestPoint(Melvidor.Data.Point3 point, bool limit = false)
    {
        double lengthSquared = StartPoint.Distance2Squared(EndPoint);
        if (lengthSquared == 0.0)
        {
            return StartPoint;
        }

        double offsetX = point.X - StartPoint.X;
        double offsetY = point.Y - StartPoint.Y;
        double directionX = EndPoint.X - StartPoint.X;
        double directionY = EndPoint.Y - StartPoint.Y;
        double ratio = (offsetX * directionX + offsetY * directionY) / lengthSquared;
        if (ratio < 0.0)
        {
            if (!limit)
            {
                return null;
            }

            return StartPoint;
        }

        if (ratio > 1.0)
        {
            if (!limit)
            {
                return null;
            }

            return EndPoint;
        }

        return new Melvidor.Data.Point3(StartPoint.X + directionX * ratio, StartPoint.Y + directionY * ratio, 0.0);
    }

    /// <summary>
    /// Clamps like ClosestPoint with limit but returns a distance: before the start or past the
    /// end, it measures to that endpoint.
    /// </summary>
    public double DistanceToSegment(Melvidor.Data.Point3 point)
    {
        double lengthSquared = StartPoint.Distance2Squared(EndPoint);
        if (lengthSquared == 0.0)
        {
            return point.Distance2(StartPoint);
        }

        double offsetX = point.X - StartPoint.X;
        double offsetY = point.Y - StartPoint.Y;
        double directionX = EndPoint.X - StartPoint.X;
        double directionY = EndPoint.Y - StartPoint.Y;
        double ratio = (offsetX * directionX + offsetY * directionY) / lengthSquared;
        if (ratio < 0.0)
        {
            return point.Distance2(StartPoint);
        }

        if (ratio > 1.0)
        {
            return point.Distance2(EndPoint);
        }

        Melvidor.Data.Point3 projection = new Melvidor.Data.Point3(StartPoint.X + directionX * ratio, StartPoint.Y + directionY * ratio, 0.0);
        return point.Distance2(projection);
    }

    /// <summary>
    /// Keeps EndPoint fixed and moves StartPoint in place so the length becomes newLength. If
    /// Length() is 4 and newLength is 1, ratio 0.25 puts the start a quarter of the old length back
    /// from the end. Length must be nonzero.
    /// </summary>
    public void ResizeFromEnd(double newLength)
    {
        Melvidor.Data.Point3 direction = new Melvidor.Data.Point3(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, EndPoint.Z - StartPoint.Z);
        double ratio = newLength / Length();
        direction.X *= ratio;
        direction.Y *= ratio;
        direction.Z *= ratio;
        StartPoint.X = EndPoint.X - direction.X;
        StartPoint.Y = EndPoint.Y - direction.Y;
        StartPoint.Z = EndPoint.Z - direction.Z;
    }

    public void SetLengthFromStart(double newLength)
    {
        double ratio = newLength / Length();
        ScaleFromStart(ratio);
    }

    /// <summary>
    /// Keeps StartPoint and rescales the direction in all three axes. A ratio of 2 doubles the
    /// segment, 0.5 halves it, and a negative ratio flips EndPoint behind the start.
    /// </summary>
    public void ScaleFromStart(double sizeRatio)
    {
        Melvidor.Data.Point3 direction = new Melvidor.Data.Point3(EndPoint.X - StartPoint.X, EndPoint.Y - StartPoint.Y, EndPoint.Z - StartPoint.Z);
        direction.X *= sizeRatio;
        direction.Y *= sizeRatio;
        direction.Z *= sizeRatio;
        EndPoint.X = StartPoint.X + direction.X;
        EndPoint.Y = StartPoint.Y + direction.Y;
        EndPoint.Z = StartPoint.Z + direction.Z;
    }

    /// <summary>
    /// True when z lies in the closed range between the endpoint Z values, in either order. Ends at
    /// Z 1 and 3 span 2 and 3 but not 4.
    /// </summary>
    public bool SpansZ(float z)
    {
        bool reachesAbove = StartPoint.Z >= z || EndPoint.Z >= z;
        bool reachesBelow = StartPoint.Z <= z || EndPoint.Z <= z;
        return reachesAbove && reachesBelow;
    }

    /// <summary>
    /// Interpolates X and Y linearly in Z from the lower endpoint, so a z outside the range
    /// extrapolates. Lower (0,0,0) and upper (2,4,2) at z = 1 give (1,2,1). A flat segment returns
    /// StartPoint's X and Y.
    /// </summary>
    public Melvidor.Data.Point3 PointAtZ(float z)
    {
        Melvidor.Data.Point3 result = new Melvidor.Data.Point3();
        result.Z = z;
        Melvidor.Data.Point3 upper;
        Melvidor.Data.Point3 lower;
        if (StartPoint.Z > EndPoint.Z)
        {
            upper = StartPoint;
            lower = EndPoint;
        }
        else
        {
            upper = EndPoint;
            lower = StartPoint;
        }

        double deltaX = upper.X - lower.X;
        double deltaY = upper.Y - lower.Y;
        double deltaZ = upper.Z - lower.Z;
        if (deltaZ == 0.0)
        {
            result.X = lower.X;
            result.Y = lower.Y;
        }
        else
        {
            result.X = lower.X + (z - lower.Z) * deltaX / deltaZ;
            result.Y = lower.Y + (z - lower.Z) * deltaY / deltaZ;
        }

        return result;
    }

    /// <summary>
    /// Interpolates along the segment's line, so (0,0)-(2,4) at y = 2 gives 1. A segment with equal
    /// X returns that X for any y.
    /// </summary>
    public double XAtY(double y)
    {
        if (StartPoint.X == EndPoint.X)
        {
            return StartPoint.X;
        }

        double ratio = (y - StartPoint.Y) / (EndPoint.Y - StartPoint.Y);
        return StartPoint.X + (EndPoint.X - StartPoint.X) * ratio;
    }

    /// <summary>
    /// Mirror of XAtY: a segment with equal Y returns that Y for any x.
    /// </summary>
    public double YAtX(double x)
    {
        if (StartPoint.Y == EndPoint.Y)
        {
            return StartPoint.Y;
        }

        double ratio = (x - StartPoint.X) / (EndPoint.X - StartPoint.X);
        return StartPoint.Y + (EndPoint.Y - StartPoint.Y) * ratio;
    }

    public override int GetHashCode()
    {
        return StartPoint.GetHashCode() ^ EndPoint.GetHashCode();
    }

    public override string ToString()
    {
        return StartPoint?.ToString() + " - " + EndPoint?.ToString();
    }
}
