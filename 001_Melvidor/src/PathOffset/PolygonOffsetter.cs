/*
 * Offsets a polygon set outward by a fixed distance. When obstacle or limit shapes are present, it
 * uses a construction that takes them into account. Distances are scaled by 1e7 to match the
 * long-integer coordinates of the polygon sets, and rings are converted to double points and back
 * at that same scale. In the obstacle path, each ring becomes a circular chain of OffsetVertex
 * objects linked through WindowPropagator edges. Edges are propagated against the obstacle points
 * and their pending windows are filtered. Each vertex then collects outline points for its corner
 * and for the step profile along its outgoing edge. Outlines are unioned per outer polygon, then
 * over all polygons, and finally shrunk by the random margin.
 */
using Point = Geometry.Vectors.Vector2D;
using Clipping;
using System;
using System.Collections.Generic;
using System.Linq;
using PolygonPaths;
using Geodesic.Windows;
using Geometry.Rays;
using Geometry.Segments;
using Geometry.Vectors;
using Geometry.SegmentHits;
using LongGeometry;
using Printing.Plates;
using PolygonSets;
using VertexModel;

namespace PathOffset
{
    public class PolygonOffsetter
    {
        private readonly double offsetDistance; 
        /// <summary>
        /// Offset in scaled coordinate units (times 1e7), the same scale ConvertToLongPair
        /// produces, so it can be passed straight to Buffer.
        /// </summary>
        private readonly double scaledOffset; 
        /// <summary>
        /// Squared radius around a vertex within which the miter intersection point is used instead
        /// of a sampled curve.
        /// </summary>
        private readonly double gapDetectionSquared; 
        /// <summary>
        /// Extra margin added to the propagation distance and removed again by the final inward
        /// buffer.
        /// </summary>
        private readonly double randomOffsetDistance; 
        private readonly double scaledRandomOffset; 

        public PolygonOffsetter(double offset, double surveySize, double randomness)
        {
            this.offsetDistance = offset;
            this.scaledOffset = offsetDistance * 1e7;
            // Survey size grows in proportion to randomness relative to offset; for example offset
            // 2, survey 1, randomness 0.5 gives 1 + 0.5 * 1 / 2 = 1.25, stored squared as 1.5625.
            surveySize += randomness * surveySize / offset;
            this.gapDetectionSquared = Math.Pow(surveySize, 2);
            this.randomOffsetDistance = randomness;
            this.scaledRandomOffset = randomOffsetDistance * 1e7;
        }



        public PolygonSet OffsetPolygon(PolygonSet polygon, PolygonSet obstacles)
        {
            // Offsets below -0.01 are rejected; values from -0.01 up to 0.01 fall through to the
            // next check and return the input unchanged.
            if (offsetDistance < -0.01)
            {
                throw new ArgumentException("OffsetDistance tokens");
            }

            if (offsetDistance < 0.01)
                return polygon;
            
            var distanceLimit = Geometry.Polygons.PolygonExtensions.Buffer(polygon, scaledOffset + scaledRandomOffset, PlateShape.Round);
           
            var stripesCutout = Geometry.Polygons.PolygonExtensions.Union(obstacles, distanceLimit, Clipper2Lib.FillRule.NonZero);

            // Only an empty union takes the plain round buffer at the bare offset without the
            // random margin.
            if (stripesCutout.Any())
            {
                return ComputeVoronoiDiagram(polygon, stripesCutout);
            }
            else
            {
                return Geometry.Polygons.PolygonExtensions.Buffer(polygon, scaledOffset, PlateShape.Round);
            }
        }

        private PolygonSet ComputeVoronoiDiagram(PolygonSet polygon, PolygonSet obstacles)
        {
            var allContours = new PathBuilder();
            // Obstacle rings are converted once to unscaled points and shared by every edge
            // propagation below.
            var vertices = obstacles.Select(obstacle => obstacle.Select(ConvertToPoint).ToList()).ToList();
            PolygonSet clippedRegion;

            foreach (var outerPoly in PolygonGeometry.PolygonExtensions.SplitIntoPolygons(polygon))
            {
                var contour = new PathBuilder();

                foreach (Polygon2 ring in outerPoly)
                {
                    var srcPoly = ring.Select(ConvertToPoint).ToList();
                    var polyCount = srcPoly.Count;

                    // Rings with zero or one point produce no edges and add nothing to the
                    // contour.
                    if (polyCount > 1)
                    {
                        var pathSegments = new List<WindowPropagator>();
                        // Each vertex carries the IsConvexAt flag, which later decides between a
                        // sharp three-point corner and a curved or mitered joint.
                        var indexedSrcPoints = srcPoly
                            .Select((point, index) => new OffsetVertex(point, IsConvexAt(srcPoly, index)))
                            .ToList();

                        for (int i = 0; i < polyCount; i++)
                        {
                            var arc = new WindowPropagator(
                                indexedSrcPoints[i],
                                indexedSrcPoints[NextIndex(i, srcPoly.Count)]
                            );

                            arc.Source.PrevEdge = pathSegments.LastOrDefault();

                            if (pathSegments.Any())
                            {
                                pathSegments.Last().Target.NextEdge = arc;
                            }
                            pathSegments.Add(arc);
                        }

                        // Closing the chain makes both PrevEdge and NextEdge non-null on every
                        // vertex, which ComputePointInBufferPath and
                        // TraceHermiteArcBetweenMitersA2 dereference.
                        pathSegments.Last().Target.NextEdge = pathSegments.First();
                        pathSegments.First().Source.PrevEdge = pathSegments.Last();

                        foreach (var edge in pathSegments)
                        {
                            edge.Propagate(vertices, offsetDistance + randomOffsetDistance);

                            if (edge.PendingWindows.Any())
                            {
                                var pointsBetween = new List<SegmentHitResult>();
                                // start stays fixed at the left window distance, so only hits
                                // nearer than that distance are kept, however many hits precede
                                // them.
                                var start = edge.LeftWindow.Distance;
                                bool isFirstPoint = true;

                                var stack = new Stack<double>();
                                stack.Push(edge.LeftWindow.Distance);

                                // Windows are processed in order of squared distance from the
                                // edge's source point, so pointsBetween runs from source toward
                                // target.
                                foreach (var point in edge.PendingWindows.OrderBy(p => p.Point.DistanceSquared(edge.Source.Point)))
                                {
                                    if (point.IsHit && point.Distance < start)
                                    {
                                        stack.Push(point.Distance);
                                        pointsBetween.Add(point);
                                    }
                                    else if (!point.IsHit)
                                    {
                                        // A non-hit is kept only if it is the first window or
                                        // shares its Source object with an already kept window.
                                        if (isFirstPoint || pointsBetween.Any(p => ReferenceEquals(p.Source, point.Source)))
                                        {
                                            // The left window distance pushed first covers the
                                            // first window; once every push is matched, the left
                                            // window distance is used again.
                                            point.Distance = stack.Count > 0 ? stack.Pop() : start;
                                            pointsBetween.Add(point);
                                        }
                                    }
                                    isFirstPoint = false;
                                }


                                // With randomness 0 this is 0, the strict comparisons below never
                                // hold, and both end trims are skipped.
                                double maxDistanceSq = randomOffsetDistance * randomOffsetDistance;

                                // A kept window lying within the random margin of the source is
                                // merged into the edge: a hit lowers the left window distance and
                                // a non-hit is discarded.
                                if (pointsBetween.Any() && pointsBetween[0].Point.DistanceSquared(edge.Source.Point) < maxDistanceSq)
                                {
                                    if (pointsBetween[0].IsHit)
                                    {
                                        edge.LeftWindow.Distance = Math.Min(pointsBetween[0].Distance, edge.LeftWindow.Distance);
                                    }
                                    else
                                    {
                                        pointsBetween.RemoveAt(0);
                                    }
                                }

                                // Mirror of the source-end trim, with the roles swapped: a hit
                                // near the target is dropped and a non-hit lowers the right window
                                // distance.
                                if (pointsBetween.Any() && pointsBetween.Last().Point.DistanceSquared(edge.Target.Point) < maxDistanceSq)
                                {
                                    if (pointsBetween.Last().IsHit)
                                    {
                                        pointsBetween.RemoveAt(pointsBetween.Count - 1);
                                    }
                                    else
                                    {
                                        edge.RightWindow.Distance = Math.Min(pointsBetween.Last().Distance, edge.RightWindow.Distance);
                                    }
                                }

                                edge.PendingWindows = pointsBetween;
                            }
                        }

                        for (int index = 0; index < polyCount; index++)
                        {
                            var path = pathSegments[index];
                            // The corner at this edge's source joins the previous edge's right
                            // distance to this edge's left distance.
                            var nextIntersection = pathSegments[PreviousIndex(index, pathSegments.Count)].RightWindow.Distance;
                            var source = path.LeftWindow.Distance;

                            path.Source.OutlinePoints = ComputePointInBufferPath(
                                path.Source,
                                nextIntersection,
                                source
                            );

                            if (path.PendingWindows.Any())
                            {
                                // Holds the distance of the previous step, starting at the left
                                // window distance.
                                var stack = source;
                                
                                foreach (var intersection in path.PendingWindows)
                                {
                                    var intersectionPoint = intersection.Point + path.Direction * intersection.Distance;
                                    var sourcePoint = intersection.Point + path.Direction * stack;

                                    // Each window adds two points at the same base position, one
                                    // at the previous distance and one at its own, giving a
                                    // stepped outline along the edge.
                                    path.Source.OutlinePoints.Add(sourcePoint);
                                    path.Source.OutlinePoints.Add(intersectionPoint);
                                    stack = intersection.Distance;
                                }
                            }
                        }
                        // Outline points are concatenated in edge order and scaled back to long
                        // coordinates to form one closed path per ring.
                        contour.AddPath(PolygonGeometry.PolygonExtensions.ToPath(pathSegments.SelectMany(path => path.Source.OutlinePoints).Select(ConvertToLongPair)));
                    }
                }

                clippedRegion = new PolygonSet(0);
                // The Positive fill rule keeps only regions with positive winding from the ring
                // paths of this outer polygon.
                contour.Execute(Clipper2Lib.ClipType.Union, clippedRegion, Clipper2Lib.FillRule.Positive);
                clippedRegion = PolygonGeometry.PolygonExtensions.RemoveClosePointsFromPaths(clippedRegion, 1e12);
                allContours.AddPaths(clippedRegion);
            }
            var buffer = new PolygonSet(0);

            allContours.Execute(Clipper2Lib.ClipType.Union, buffer, Clipper2Lib.FillRule.Positive);

            // The inward buffer by the scaled random margin undoes the random distance that was
            // added to the propagation.
            return Geometry.Polygons.PolygonExtensions.Buffer(buffer, -scaledRandomOffset, PlateShape.Round);
        }

        private List<Point> ComputePointInBufferPath(OffsetVertex vertex, double distance, double source)
        {
            // When both distances are near zero, the vertex itself is the only outline point.
            if (Math.Abs(distance) + Math.Abs(source) < 0.01)
            {
                return new List<Point> { vertex.Point };
            }

            Point A = vertex.PrevEdge.Direction * distance;
            Point B = vertex.NextEdge.Direction * source;

            // Flagged vertices get a sharp joint: the end of the previous edge's offset, the
            // vertex, then the start of the next edge's offset.
            if (vertex.IsCorner)
            {
                return new List<Point> { vertex.Point + A, vertex.Point, vertex.Point + B };
            }

            return TraceHermiteArcBetweenMitersA2(vertex, A, B);
        }

        private List<Point> TraceHermiteArcBetweenMitersA2(OffsetVertex vertex, Point vectdirectionA, Point vectdirectionB)
        {
            Point directionA = vertex.Point + vectdirectionA;
            Point directionB = vertex.Point + vectdirectionB;

            // Each line runs parallel to its adjacent edge, shifted by that edge's offset vector
            // and passing through the shifted far endpoint.
            var lineA = new Segment(directionA, vertex.PrevEdge.Source.Point + vectdirectionA).Line;
            var lineB = new Segment(directionB, vertex.NextEdge.Target.Point + vectdirectionB).Line;

            Point extended = lineA.IntersectWith(lineB);

            // A miter point close enough to the vertex replaces the whole curve with a single
            // point.
            if (extended.DistanceSquared(vertex.Point) <= gapDetectionSquared)
            {
                return new List<Point> { extended };
            }
            // Negative window distances are clamped to zero so the control points never move
            // backward.
            double thresholdA = Math.Max(0, vertex.PrevEdge.RightWindow.Distance);
            double thresholdB = Math.Max(0, vertex.NextEdge.LeftWindow.Distance);

            Point controlPointA = directionA;

            var directionNextA = vertex.PrevEdge.Direction.Perpendicular(false);
            Point controlPointAB = directionA + directionNextA * thresholdB;

            Point directionNextB = vertex.NextEdge.Direction.Perpendicular(true);
            Point controlPointBA = directionB + directionNextB * thresholdA;

            Point controlPointB = directionB;

            // Together with the two endpoints, these give five outline points per curved joint.
            double[] segments = new double[] { 0.25, 0.5, 0.75 };

            var allPoints = new List<Point> { directionA };

            // Calculate Bézier points
            foreach (double t in segments)
            {
                double oneMinusT = 1 - t;
                // Cubic Bézier weights; at t = 0.5 they are 1/8, 3/8, 3/8, 1/8, so the midpoint
                // leans equally on both inner controls.
                Point point = controlPointA * (oneMinusT * oneMinusT * oneMinusT) +
                              controlPointAB * (3 * oneMinusT * oneMinusT * t) +
                              controlPointBA * (3 * oneMinusT * t * t) +
                              controlPointB * (t * t * t);
                allPoints.Add(point);
            }

            allPoints.Add(directionB);
            return allPoints;
        }

        /// <summary>
        /// Wraps forward; with size 4, index 3 gives 0. Expects index below size.
        /// </summary>
        internal static int NextIndex(int index, int size)
        {
            index++;
            if (index == size)
                return 0;

            return index;
        }

        /// <summary>
        /// Wraps backward; index 0 or less gives size - 1.
        /// </summary>
        internal static int PreviousIndex(int index, int size)
        {
            if (index <= 0)
                return size - 1;

            return index - 1;
        }

        /// <summary>
        /// Tests the next point against a ray from the previous point through the current one,
        /// using Ray.IsAhead with zero tolerance.
        /// </summary>
        internal static bool IsConvexAt(List<Point> vertex, int index)
        {
            Point center = vertex[PreviousIndex(index, vertex.Count)];
            Point current = vertex[index];
            Point next = vertex[NextIndex(index, vertex.Count)];
            Ray rayLine = new Ray(center, (current - center).Normalize());

            return rayLine.IsAhead(next, 0.0);
        }

        /// <summary>
        /// Divides by the same 1e7 factor used to scale offsets, so double points are in unscaled
        /// units.
        /// </summary>
        private static Point ConvertToPoint(LongPair px) => new Point(px.First / 1e7, px.Second / 1e7);

        private static LongPair ConvertToLongPair(Point py) => new LongPair(py.X * 1e7, py.Y * 1e7);
    }
}

namespace VertexModel
{
    using System.Collections.Generic;
    using Geodesic.Windows;
    using Geometry.Vectors;

    /// <summary>
    /// One ring vertex with links to its incoming and outgoing edges, set while
    /// ComputeVoronoiDiagram builds the circular chain.
    /// </summary>
    internal class OffsetVertex
    {
        public readonly Point Point;
        public WindowPropagator PrevEdge;
        public WindowPropagator NextEdge;
        public readonly bool IsCorner;
        /// <summary>
        /// Stays null until the second pass of ComputeVoronoiDiagram assigns the result of
        /// ComputePointInBufferPath and appends the step points.
        /// </summary>
        public List<Point> OutlinePoints;
        public OffsetVertex(Point point, bool isCorner)
        {
            Point = point;
            IsCorner = isCorner;
        }
    }
}
