/*
 * Represents a support placed under one or more model triangles: it keeps the triangles, their
 * vertex set and their summed area, and Join lets one support absorb another. The private geometry
 * helpers work on a closed loop of segments, where each Point3[] holds two endpoints followed by a
 * third reference vertex. SetClockwise orients the loop, clockwise for outlines and
 * counter-clockwise for holes. Rewind then rotates the loop to start at a turn with a negative
 * angle. OffsetWings shifts every edge 2 units in the XY plane away from its reference vertex and
 * reconciles each corner between neighbouring wings according to its turn angle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;

namespace Melvidor.Support.Classic
{
    [Serializable]
    public class SupportTriangleStructure : SupportStructure
    {
        protected override SupportKind Type
        {
            get => SupportKind.TriangleSupport;
        }

        /// <summary>
        /// Index of the triangle with which the support structure is to be joined/ combined
        /// </summary>
        internal int JoinTriangleIndex;

        /// <summary>
        /// Yields the triangle only when exactly one is held, so after a Join adds more triangles,
        /// or when the list is empty, it is null.
        /// </summary>
        internal Point3[] SupportedTriangle
        {
            get
            {
                if(SupportedTriangles.Count != 1)
                {
                    return null;
                }
                return SupportedTriangles.First();
            }
        }

        /// <summary>
        /// Join adds the absorbed support's Area to this value.
        /// </summary>
        internal double Area;

        /// <summary>
        /// Flattens every triangle's vertices in order, so a point shared by two triangles appears
        /// twice here, unlike in the SupportedPoints set.
        /// </summary>
        protected override IEnumerable<Point3> GetSupportedPoints()
        {
            return SupportedTriangles.SelectMany(x => x);
        }

        /// <summary>
        /// Starts with an empty triangle list and a fresh Id; both constructors set Size to -1.
        /// </summary>
        internal SupportTriangleStructure()
        {
            SupportedTriangles = new List<Point3[]>();
            Id = Guid.NewGuid();
            Size = -1;
        }

        internal SupportTriangleStructure(Point3[] supportedTriangle)
        {
            // A null array, or one without exactly three points, makes the constructor return
            // before any field is set, so SupportedTriangles, SupportedPoints and Id keep their
            // default values.
            if (supportedTriangle == null || supportedTriangle.Length != 3)
            {
                return;
            }
            SupportedTriangles = new List<Point3[]> { supportedTriangle };
            SupportedPoints = new HashSet<Point3>(supportedTriangle);
            Id = Guid.NewGuid();
            Size = -1;
        }

        /// <summary>
        /// Toggles the edge, so a key fed an even number of times ends up absent. After all
        /// triangle edges are fed in, only edges used an odd number of times remain, each mapped to
        /// the vertex it was last added with.
        /// </summary>
        private void AddEdge(Dictionary<EdgeKey, Point3> edges, EdgeKey edge, Point3 vertex)
        {
            if (edges.ContainsKey(edge))
            {
                edges.Remove(edge);
            }
            else
            {
                edges.Add(edge, vertex);
            }
        }

        /// <summary>
        /// Its points go into SupportedPoints, whose set drops duplicates, and its triangle arrays
        /// are appended as the same references. TriangleIndex and Area are summed, and the other
        /// support is not modified.
        /// </summary>
        internal void Join(SupportTriangleStructure anotherSupport)
        {
            foreach (var supportedTriangle in anotherSupport.SupportedTriangles)
            {
                foreach (var point in supportedTriangle)
                {
                    SupportedPoints.Add(point);
                }
            }

            SupportedTriangles.AddRange(anotherSupport.SupportedTriangles);
            TriangleIndex += anotherSupport.TriangleIndex;
            Area += anotherSupport.Area;
        }

        /// <summary>
        /// Builds the two lines parallel to the edge at distance 2 on either side and keeps the one
        /// lying farther from vertex; t has zero Z, so each offset point keeps its endpoint's Z.
        /// For point1 (0,0) and point2 (1,0), t is (-2,0) rotated to (0,2), which puts A-D at y=-2
        /// and B-C at y=2. With vertex (0.5,1) the A-D distance of 3 is not below 1, so {pA, pD} at
        /// y=-2 is returned.
        /// </summary>
        private Point3[] OffsetEdge(Point3[] edge, Point3 vertex)
        {
            var point1 = edge[0];
            var point2 = edge[1];

            var t = (point1 - point2).Normalize()*2;
            t = new Point3(t.Y, -t.X, 0);

            var pA = point1 - t;
            var pB = point1 + t;
            var pC = point2 + t;
            var pD = point2 - t;

            var distI1 = Point3.LinePointDistance(pA, pD, vertex);
            var distI2 = Point3.LinePointDistance(pB, pC, vertex);

            if(distI1 < distI2)
            {
                return new Point3[]{pB, pC};
            }
            return new Point3[]{pA, pD};
        }

        private List<OffsetWing> OffsetWings(List<Point3[]> instance, bool isHole)
        {
            List<OffsetWing> result = new List<OffsetWing>();

            // Fewer than three segments cannot form a loop, so the result is an empty list.
            if(instance.Count < 3)
            {
                return result;
            }

            instance = SetClockwise(instance, isHole);
            instance = Rewind(instance);

            // Each segment with distinct endpoints becomes a Normal wing: P1 and P3 are its
            // endpoints, and P2 and P4 are their offset copies from OffsetEdge, using the third
            // array element as the side reference.
            foreach(var point in instance)
            {
                if(point[0] != point[1])
                {
                    var wing = new OffsetWing()
                    {
                        P1 = point[0],
                        P3 = point[1],
                    };

                    var offsetPoints = OffsetEdge(point, point[2]);

                    wing.P2 = offsetPoints[0];
                    wing.P4 = offsetPoints[1];

                    wing.IsConvexP2 = true;
                    wing.IsConvexP4 = true;

                    wing.Type = WingKind.Normal;

                    result.Add(wing);
                }
            }

            // prevWing starts at the last wing, so the corner between the last and first segments
            // is handled as well. n is fixed here, so trapezoids appended inside the loop are
            // never visited.
            int n = result.Count;

            OffsetWing prevWing = result[n - 1];
            OffsetWing currWing;

            for(int i=0; i<n; i++)
            {
                currWing = result[i];
                
                if(currWing.P1 != currWing.P3)
                {
                    // a is the angle at prevWing.P3 between prevWing.P1 and currWing.P3, brought
                    // into the range [0, 360).
                    double a = DetectAngle(prevWing.P1, prevWing.P3, currWing.P3);
                    if(a < 0)
                    {
                        a += 360;
                    }
                    // Within 0.5 degrees of 0, 180 or 360 the edges run straight on or fold back.
                    // Both corner points are then marked non-convex, and prev's end offset snaps
                    // to curr's start offset.
                    if((a >= 179.5 && a <= 180.5) || (a < 0.5 || a > 359.5)) // Special cases 0 and 180
                    {
                        prevWing.IsConvexP4 = false;
                        currWing.IsConvexP2 = false;

                        prevWing.P4 = currWing.P2;
                    }
                    else if(a < 180) // Convex
                    {
                        // Two short segments whose prev end offset lies close to curr's end
                        // collapse into one: curr becomes a SegmentJoining wing with both offset
                        // points at prevWing.P4.
                        if(prevWing.P1.Distance2(prevWing.P3) < 2 &&
                            currWing.P1.Distance2(currWing.P3) < 2 &&
                            prevWing.P4.Distance2(currWing.P3) < 3) // Join segments in case of very short one
                        {
                            currWing.P4 = prevWing.P4;
                            currWing.P2 = prevWing.P4;
                            currWing.Type = WingKind.SegmentJoining;

                            prevWing.IsConvexP4 = false;

                            currWing.IsConvexP2 = true;
                            currWing.IsConvexP4 = true;
                        }
                        else
                        {
                            // Otherwise both wings share the XY midpoint of their facing offset
                            // points and take curr's start Z. For example, P4 (0,2) and P2 (2,0)
                            // meet at (1,1).
                            var x = (prevWing.P4.X + currWing.P2.X) / 2;
                            var y = (prevWing.P4.Y + currWing.P2.Y) / 2;
                            
                            var Ic = new Point3(x, y, currWing.P1.Z);

                            prevWing.P4 = Ic;
                            prevWing.IsConvexP4 = false;
                            currWing.P2 = Ic;
                            currWing.IsConvexP2 = false;
                        }
                    }
                    else //Concave
                    {
                        // At a concave turn, if any of these distances is below 1, a Trapezoid
                        // wing with no P2 bridges prev's end offset and curr's start offset at
                        // currWing.P1. Otherwise both wings stay unchanged.
                        if(prevWing.P2.Distance2(prevWing.P4) < 1 ||
                            currWing.P2.Distance2(currWing.P4) < 1 ||
                            prevWing.P4.Distance2(currWing.P2) < 1)
                        {
                            OffsetWing trapezoid = new OffsetWing
                            {
                                P1 = currWing.P1,
                                P2 = null,
                                P3 = prevWing.P4,
                                P4 = currWing.P2,
                                IsConvexP2 = false,
                                IsConvexP4 = false,
                                Type = WingKind.Trapezoid
                            };

                            result.Add(trapezoid);

                            prevWing.IsConvexP4 = false;
                            currWing.IsConvexP2 = false;
                        }
                    }
                    // Writes both wings back; (n - 1 + i) % n equals i - 1, wrapping to n - 1 when
                    // i is 0. prevWing then carries curr's updates into the next corner.
                    result[(n - 1 + i) % n] = prevWing;
                    result[i] = currWing;

                    prevWing = currWing;
                }
            }

            return result;
        }

        /// <summary>
        /// Rotates the loop to start at the first segment i whose turn toward the next segment's
        /// end is negative. For five segments and i = 2 the order becomes 2, 3, 4, 0, 1; if there
        /// is no such turn, the list is returned as it was.
        /// </summary>
        private List<Point3[]> Rewind(List<Point3[]> instance)
        {
            for(int i=0; i<instance.Count; i++)
            {
                if(DetectAngle(instance[i][0], instance[i][1], instance[(i + 1) % instance.Count][1]) < 0)
                {
                    List<Point3[]> result = new List<Point3[]>();

                    result.AddRange(instance.GetRange(i, instance.Count - i));
                    result.AddRange(instance.GetRange(0, i));

                    var p = result.Last();

                    result.Remove(result.Last());

                    result.Add(p);

                    p = result.Last();

                    result.Remove(result.Last());

                    result.Add(p);

                    return result;
                }
            }

            return instance;
        }

        /// <summary>
        /// Returns the signed angle in degrees from direction point2→point1 to direction
        /// point2→point3, within (-360, 360). Atan2 takes X before Y, so headings are measured from
        /// the Y axis. For example, (0,1), (0,0), (1,0) gives 90 - 0 = 90.
        /// </summary>
        private double DetectAngle(Point3 point1, Point3 point2, Point3 point3)
        {
            var v1 = (point1 - point2).Normalize();
            var v2 = (point3 - point2).Normalize();

            var angle1 = Math.Atan2(v1.X, v1.Y);
            var angle2 = Math.Atan2(v2.X, v2.Y);

            return (angle2 - angle1) * 180 / Math.PI;
        }

        /// <summary>
        /// An outline that is already clockwise and a hole that is already counter-clockwise are
        /// kept as they are. Otherwise a new list is built in reverse order, with each segment's
        /// endpoints swapped and its third point kept, which flips the winding.
        /// </summary>
        private List<Point3[]> SetClockwise(List<Point3[]> segmentList, bool isHole)
        {
            if (IsClockwise(segmentList) && !isHole)
            {
                return segmentList;
            }
            if (!IsClockwise(segmentList) && isHole)
            {
                return segmentList;
            }
            
            List<Point3[]> result = new List<Point3[]>();

            for(int i=segmentList.Count-1; i>=0; i--)
            {
                Point3[] temp = new Point3[3];

                temp[0] = segmentList[i][1];
                temp[1] = segmentList[i][0];
                temp[2] = segmentList[i][2];

                result.Add(temp);
            }

            return result;
        }
        
        /// <summary>
        /// Sums (x0 - x1)(y0 + y1), which equals twice the signed area and is positive for
        /// counter-clockwise loops. For the square (0,0), (1,0), (1,1), (0,1), only edge
        /// (1,1)-(0,1) contributes, giving 2, so the square is not clockwise. A zero sum counts as
        /// clockwise.
        /// </summary>
        private bool IsClockwise(List<Point3[]> segmentList)
        {
            double sum = 0;
            foreach (var segment in segmentList)
            {
                sum += (segment[0].X - segment[1].X) * (segment[0].Y + segment[1].Y);
            }

            if (sum > 0)
            {
                return false;
            }
            return true;
        }

    }
}
