/*
 * Picks where each closed path starts its seam, either near given seam points or at the sharpest
 * corner, then for zigzag seams shifts that point along the path. The abstract planner ranks
 * corners by the angle measured around each segment start and checks whether a seam is allowed;
 * with the clockwise flag set, a non-boundary seam must lie inside an offset region around the
 * object outline united with the seam origin polygons. The zigzag planner compares a point-based
 * candidate with the best corner, keeps one, moves it by a distance scaled from its angle, and
 * splits the path there so the seam lies on a vertex.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;

using Point3 = Melvidor.Data.Point3;
using Printing.Plates;
using LegacyClipping;
using LayerPaths;
using LongGeometry;
using PathGeometry;
using FillRule = Clipper2Lib.FillRule;
using PolygonSets;
using Printing.Contours;
using Melvidor.PrintFeatures;

namespace SeamPlanning.Corners
{
    public abstract class SeamPathPlanner : LayerPathBase
    {
        /// <summary>
        /// NearDistance is both the snap radius for treating a point as a segment end and the span
        /// passed to MeasureAngleAround; the two tolerances are radians.
        /// </summary>
        protected static readonly double NearDistance = 0.5;
        protected static readonly double AngleTolerance = 0.17453292519943295;
        protected static readonly double CornerTolerance = 0.5235987755982988;

        /// <summary>
        /// The clockwise flag enables the offset-region restriction and fallback handling;
        /// seamOrigin is merged into every offset region this planner creates.
        /// </summary>
        private bool clockwise;
        private PolygonSet seamOrigin;

        protected bool GetClockwise()
        {
            return clockwise;
        }

        protected void SetClockwise(bool value)
        {
            clockwise = value;
        }

        protected PolygonSet GetSeamOrigin()
        {
            return seamOrigin;
        }

        protected void SetSeamOrigin(PolygonSet value)
        {
            seamOrigin = value;
        }

        protected SeamPathPlanner(Melvidor.Configuration.Configuration configuration, bool finalPart, PolygonSet seamOrigin, bool clockwise) : base(configuration, finalPart)
        {
            SetClockwise(clockwise);
            SetSeamOrigin(seamOrigin);
        }

        /// <summary>
        /// Returns null when no seam point lies within twice the shrinkage compensation of the
        /// path, e.g. compensation 0.2 rejects points farther than 0.4; otherwise returns a
        /// candidate carrying that distance.
        /// </summary>
        protected SeamCandidate FindSeamCandidate(IEnumerable<Point3> seamPoints, List<PathSegment> segments, OffsetRegion region)
        {
            Point3 point = FindNearestPoint(seamPoints, segments, out double distance, out int index);
            if (distance > 2 * GetConfiguration().ShrinkageCompensation)
            {
                return null;
            }

            PathSegment segment = segments[index];
            double angle;
            // Squared distances are compared against NearDistance squared (0.25) so no square root
            // is needed; a point this close to a segment end snaps to that vertex only when the
            // angle there differs from PI by more than CornerTolerance, so near-straight vertices
            // keep the projected point.
            if (segment.StartPoint.Distance2Squared(point) < NearDistance * NearDistance)
            {
                angle = PathExtensions.MeasureAngleAround(segments, index, NearDistance);
                if (angle > Math.PI + CornerTolerance || angle < Math.PI - CornerTolerance)
                {
                    point = segment.StartPoint;
                }
            }
            else if (segment.EndPoint.Distance2Squared(point) < NearDistance * NearDistance)
            {
                angle = PathExtensions.MeasureAngleAround(segments, index + 1, NearDistance);
                if (angle > Math.PI + CornerTolerance || angle < Math.PI - CornerTolerance)
                {
                    // Snapping to the end of a segment means starting at the next segment,
                    // wrapping from the last segment to index 0 on a closed path.
                    index++;
                    if (index == segments.Count)
                    {
                        index = 0;
                    }

                    segment = segments[index];
                    point = segment.StartPoint;
                }
            }
            else
            {
                // A point away from both ends lies on a straight stretch, so PI is stored as its
                // angle.
                angle = Math.PI;
            }

            bool allowed = IsSeamAllowed(segment, point, region);
            return new SeamCandidate
            {
                Point = point,
                Segment = segment,
                SegmentIndex = index,
                Angle = angle,
                IsFallback = !allowed,
                Distance = distance
            };
        }

        protected SeamCandidate SelectSeamCandidate(List<PathSegment> segments, OffsetRegion region, Comparison<SeamCandidate> comparison)
        {
            // Builds one candidate per segment start, ranks them with the supplied comparison, and
            // returns the top-ranked one unless the clockwise check below selects another; with no
            // segments First throws.
            List<SeamCandidate> candidates = segments
                .Select((segment, index) => new SeamCandidate
                {
                    Segment = segment,
                    Point = segment.StartPoint,
                    Angle = PathExtensions.MeasureAngleAround(segments, index, NearDistance),
                    SegmentIndex = index
                })
                .ToList();
            candidates.Sort(comparison);

            // Only with the clockwise flag set, the highest-ranked candidate for which
            // IsSeamAllowed returns false is chosen and flagged as fallback.
            SeamCandidate fallback = GetClockwise()
                ? candidates.FirstOrDefault(candidate => !IsSeamAllowed(segments[candidate.SegmentIndex], candidate.Point, region))
                : null;
            if (fallback != null)
            {
                fallback.IsFallback = true;
            }

            return fallback ?? candidates.First();
        }

        protected bool IsSeamAllowed(PathSegment segment, Point3 point, OffsetRegion region)
        {
            // Without the clockwise flag, and on model-boundary segments, any point is accepted;
            // other segments need the point to fall inside the offset region.
            if (!GetClockwise())
            {
                return true;
            }

            if (PrintFeatureExtensions.IsModelBoundary(segment.GetTool()))
            {
                return true;
            }

            LongPair intPoint = point.ToIntPoint();
            return region.ContainsPoint(intPoint);
        }

        protected OffsetRegion CreateOffsetRegion(PrintObject printObject)
        {
            // The region buffers the object's outline by three times the shrinkage compensation.
            return new OffsetRegion(printObject.GetKind(), GetSeamOrigin(), 3f * GetConfiguration().ShrinkageCompensation);
        }

        protected class OffsetRegion
        {
            private readonly Polygon2 outline;
            private readonly PolygonSet seamOrigin;
            private readonly float offset;
            public PolygonSet OffsetPaths;
            private List<BoundingBox> boundingBoxes;

            public OffsetRegion(Polygon2 outline, PolygonSet seamOrigin, float offset)
            {
                this.outline = outline;
                this.seamOrigin = seamOrigin;
                this.offset = offset;
            }

            /// <summary>
            /// Offset paths and bounding boxes are built lazily on the first query and reused after
            /// that; the cheap box test runs first so the polygon test runs only for points inside
            /// some box.
            /// </summary>
            public bool ContainsPoint(LongPair point)
            {
                if (OffsetPaths == null)
                {
                    BuildOffsetPaths();
                }

                return boundingBoxes.Any(box => box.Contains(point))
                    && PolygonGeometry.PolygonExtensions.IsPointInsidePaths(OffsetPaths, point);
            }

            private void BuildOffsetPaths()
            {
                // The offset is scaled by 1e7 before buffering with miter joins, and a null seam
                // origin is replaced by an empty set so the union still runs.
                OffsetPaths = Geometry.Polygons.PolygonExtensions.Union(
                    Geometry.Polygons.PolygonExtensions.BufferRingWithStyle(outline, offset * 1e7f, PlateShape.Miter),
                    seamOrigin ?? new PolygonSet(0),
                    FillRule.NonZero);

                // One box per resulting polygon lets ContainsPoint reject points that lie outside
                // every polygon's extent.
                boundingBoxes = new List<BoundingBox>();
                foreach (Polygon2 polygon in OffsetPaths)
                {
                    BoundingBox box = new BoundingBox();
                    box.IncludeAll(polygon);
                    boundingBoxes.Add(box);
                }
            }
        }

        protected class SeamCandidate
        {
            public double Angle;
            public PathSegment Segment;
            public int SegmentIndex;
            public bool IsFallback;
            public Point3 Point;
            public double Distance;
        }
    }
}

namespace ZigZagSeams
{
    using SeamPlanning.Corners;

    public class ZigZagSeamPlanner : SeamPathPlanner
    {
        /// <summary>
        /// Angles are in radians and measured around a vertex, so PI is a straight continuation;
        /// the start and end angles bound the range in which a zigzag shift is applied.
        /// </summary>
        private static readonly double Angle160 = 2.792526803190927;
        private static readonly double Angle315 = 5.497787143782138;
        private static readonly double Angle200 = 3.490658503988659;
        protected static readonly double ZigZagStartAngle = 2.0943951023931953;
        protected static readonly double ZigZagEndAngle = 4.1887902047863905;

        public ZigZagSeamPlanner(Melvidor.Configuration.Configuration configuration, bool finalPart, PolygonSet seamOrigin, bool clockwise) : base(configuration, finalPart, seamOrigin, clockwise)
        {
        }

        protected override Point3 ComputeSeamPoint(PrintObject printObject)
        {
            OffsetRegion region = CreateOffsetRegion(printObject);
            SeamCandidate seam = null;
            // A point-based candidate exists only when seam points are present and one lies close
            // enough to the path; otherwise the corner candidate is used.
            if (GetSeamPoints().Count > 0)
            {
                seam = FindSeamCandidate(GetSeamPoints(), printObject.GetParts(), region);
            }

            SeamCandidate corner = SelectSeamCandidate(printObject.GetParts(), region, CompareCandidates);

            if (seam == null || ShouldSwitch(seam, corner))
            {
                seam = corner;
            }

            // The shift is positive for outer paths and negative for inner ones, and fades
            // linearly near the range ends, e.g. an angle of 2.443 with SeamZigZag 1 gives (2.443
            // - 2.094) / (2.793 - 2.094) = 0.5; angles in rank 3, between Angle160 and Angle200,
            // keep the full distance.
            if (seam.Angle > ZigZagStartAngle && seam.Angle < ZigZagEndAngle && GetConfiguration().SeamZigZag > 0)
            {
                double distance = GetIsOuter() ? GetConfiguration().SeamZigZag : -GetConfiguration().SeamZigZag;
                if (GetQuarter(seam.Angle) == 1)
                {
                    distance *= Math.Max(seam.Angle - ZigZagStartAngle, 0) / (Angle160 - ZigZagStartAngle);
                }
                else if (GetQuarter(seam.Angle) == 2)
                {
                    distance *= Math.Max(ZigZagEndAngle - seam.Angle, 0) / (ZigZagEndAngle - Angle200);
                }

                seam = GetPointAtDistance(seam, printObject.GetParts(), distance);
            }

            // Splitting the segment at the point inserts it as a vertex, and the index is updated
            // by reference to the split position.
            PathExtensions.SplitAt(printObject.GetParts(), ref seam.SegmentIndex, seam.Point); // to be on polygon line

            return seam.Point;
        }

        /// <summary>
        /// Walks forward along segment directions for a positive distance and backward for a
        /// negative one, wrapping around the closed path; the first piece runs from the start
        /// point, not the segment's own end.
        /// </summary>
        private SeamCandidate GetPointAtDistance(SeamCandidate start, List<PathSegment> segments, double distance)
        {
            if (distance == 0)
            {
                return start;
            }

            double travelled = 0;
            if (distance >= 0)
            {
                int index = start.SegmentIndex;
                while (true)
                {
                    if (index >= segments.Count)
                    {
                        index = 0;
                    }

                    Point3 from = index == start.SegmentIndex ? start.Point : new Point3(segments[index].StartPoint);
                    Point3 to = new Point3(segments[index].EndPoint);
                    PathSegment segment = new PathSegment(from, to);
                    travelled += segment.Length();
                    // When the running length passes the target, the last piece is trimmed by the
                    // excess, e.g. 1 left on the start segment, a next segment of 4 and distance
                    // 2.5 give travelled 5, excess 2.5, so the point lies 1.5 along that next
                    // segment.
                    if (travelled >= distance)
                    {
                        double excess = travelled - distance;
                        segment.SetLengthFromStart(segment.Length() - excess);
                        return new SeamCandidate { Point = segment.EndPoint, Segment = segments[index], SegmentIndex = index };
                    }

                    index++;
                }
            }

            distance = -distance;
            int backIndex = start.SegmentIndex;
            while (true)
            {
                if (backIndex < 0)
                {
                    backIndex += segments.Count;
                }

                // Going backward, each piece runs from a segment's end toward its start, so the
                // trimmed end point lies that far back along the path.
                Point3 from = backIndex == start.SegmentIndex ? start.Point : new Point3(segments[backIndex].EndPoint);
                Point3 to = new Point3(segments[backIndex].StartPoint);
                PathSegment segment = new PathSegment(from, to);
                travelled += segment.Length();
                if (travelled >= distance)
                {
                    double excess = travelled - distance;
                    segment.SetLengthFromStart(segment.Length() - excess);
                    return new SeamCandidate { Point = segment.EndPoint, Segment = segments[backIndex], SegmentIndex = backIndex };
                }

                backIndex--;
            }
        }

        private bool ShouldSwitch(SeamCandidate current, SeamCandidate corner)
        {
            // With the clockwise flag set, fallback and model-boundary status decide first: a
            // non-fallback current seam gives way to a fallback corner, and a non-boundary seam is
            // kept against a boundary corner.
            if (GetClockwise())
            {
                if (!current.IsFallback && corner.IsFallback)
                {
                    return true;
                }

                if (!PrintFeatureExtensions.IsModelBoundary(current.Segment.GetTool()) && PrintFeatureExtensions.IsModelBoundary(corner.Segment.GetTool()))
                {
                    return false;
                }
            }

            // Otherwise the corner wins only with a better rank and either an angle differing from
            // the current one by more than AngleTolerance or, since && binds tighter than ||, an
            // angle away from all three reference angles.
            return GetQuarter(corner.Angle) < GetQuarter(current.Angle)
                && (Math.Abs(corner.Angle - current.Angle) > AngleTolerance
                    || Math.Abs(Angle160 - corner.Angle) > AngleTolerance
                        && Math.Abs(Angle315 - corner.Angle) > AngleTolerance
                        && Math.Abs(Angle200 - corner.Angle) > AngleTolerance);
        }

        /// <summary>
        /// Ranks angles so sharp corners below Angle160 come first, then those from Angle200 up to
        /// Angle315, then the near-straight band between Angle160 and Angle200, and every angle
        /// from Angle315 up last.
        /// </summary>
        private int GetQuarter(double angle)
        {
            if (angle < Angle160)
            {
                return 1;
            }

            if (angle < Angle200)
            {
                return 3;
            }

            if (angle < Angle315)
            {
                return 2;
            }

            return int.MaxValue;
        }

        /// <summary>
        /// Sorts by rank first and then by ascending angle within a rank, so the smallest angle of
        /// the best rank comes first.
        /// </summary>
        private int CompareCandidates(SeamCandidate first, SeamCandidate second)
        {
            int firstQuarter = GetQuarter(first.Angle);
            int secondQuarter = GetQuarter(second.Angle);
            if (firstQuarter != secondQuarter)
            {
                return firstQuarter - secondQuarter;
            }

            return first.Angle.CompareTo(second.Angle);
        }
    }
}
