/*
 * Finds a route between two points around a polygon set using A* over polygon vertices that pass
 * IsConvexVertex. The constructor builds two geometries: the polygons as given, and the polygons
 * buffered by -contourOffset with miter joins, each with its own tree and convex-vertex list.
 * FindPath first moves both endpoints with MovePastContour, then searches the buffered geometry
 * when the moved points lie on the same side of every buffered polygon (or that tree has at most
 * one node), and the original geometry otherwise. Vertex-to-vertex edges are built once per
 * geometry and cached in instance fields, while edges leaving the start and reaching the goal are
 * computed on each call. Every edge costs its length times contourWeight.
 */
using Clipping;
using PolygonSets;
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry.Triangulation;
using LongGeometry;
using PolygonGeometry;
using Printing.Plates;

namespace Pathfinding
{
    public class PathFinder
    {
        /// <summary>
        /// Cached vertex graph for the buffered geometry: vertex to (neighbour to weighted length).
        /// It stays null until a query first searches the buffered geometry.
        /// </summary>
        Dictionary<LongPair, Dictionary<LongPair, float>> outSolidCollisions;

        /// <summary>
        /// Cached vertex graph for the unbuffered geometry, built lazily in the same way on the
        /// first query that needs it.
        /// </summary>
        Dictionary<LongPair, Dictionary<LongPair, float>> inSolidCollisions;

        /// <summary>
        /// Multiplies every edge length, both cached and per query; the A* heuristic is not
        /// multiplied.
        /// </summary>
        readonly float contourWeight;

        readonly PolygonSet polygons;

        /// <summary>
        /// Buffered copy of the polygons, used by MovePastContour and for the same-side test in
        /// FindPath.
        /// </summary>
        readonly PolygonSet contour;

        readonly ClipResultTree inSolidVisibility;

        readonly ClipResultTree outSolidVisibility;

        readonly Polygon2 inSolidPoints;

        readonly Polygon2 outSolidPoints;

        readonly float contourOffset;

        /// <summary>
        /// The order of steps matters: contour has to exist before outSolidVisibility and
        /// outSolidPoints can be derived from it.
        /// </summary>
        public PathFinder(PolygonSet contourPolygon, float contourWeight = 5, float contourOffset = 0)
        {
            this.contourOffset = contourOffset;
            this.contourWeight = contourWeight;
            polygons = contourPolygon;
            inSolidVisibility = PolygonExtensions.ToPolyTree(polygons);
            contour = Geometry.Polygons.PolygonExtensions.Buffer(polygons, -contourOffset, PlateShape.Miter);
            outSolidVisibility = PolygonExtensions.ToPolyTree(contour);
            inSolidPoints = GetConvexPoints(inSolidVisibility);
            outSolidPoints = GetConvexPoints(outSolidVisibility);
        }

        Dictionary<LongPair, Dictionary<LongPair, float>> BuildCollisionGraph(ClipResultTree outSolidVisibility, float contourWeight)
        {
            Dictionary<LongPair, Dictionary<LongPair, float>> collisionGraph = new Dictionary<LongPair, Dictionary<LongPair, float>>();
            foreach (Tuple<LongPair, LongPair, float> edge in GetVisibilityEdges(outSolidVisibility))
            {
                if (!collisionGraph.ContainsKey(edge.Item1))
                {
                    collisionGraph.Add(edge.Item1, new Dictionary<LongPair, float>());
                }
                if (!collisionGraph.ContainsKey(edge.Item2))
                {
                    collisionGraph.Add(edge.Item2, new Dictionary<LongPair, float>());
                }
                collisionGraph[edge.Item1][edge.Item2] = edge.Item3 * contourWeight;
                collisionGraph[edge.Item2][edge.Item1] = edge.Item3 * contourWeight;
            }
            return collisionGraph;
        }

        public Polygon2 FindPath(LongPair start, LongPair goal)
        {
            LongPair startOffset;
            LongPair goalOffset;
            // Null is returned both when CrossesSegmentScaled reports false and when there is no
            // buffered geometry, so null does not always mean that no route exists.
            if (!PolygonExtensions.CrossesSegmentScaled(polygons, start, goal) || contour == null || contour.Count == 0)
            {
                return null;
            }
            var originalGoal = goal;
            var originalStart = start;
            startOffset = MovePastContour(start);
            goalOffset = MovePastContour(goal);
            // True when the buffered tree has at most one node, or when no buffered polygon
            // contains exactly one of the two moved endpoints.
            bool inSolid = outSolidVisibility.CountNodes() <= 1 || !contour.Any(p => p.IsPointInside(startOffset) != p.IsPointInside(goalOffset));
            if (inSolid)
            {
                start = startOffset;
                goal = goalOffset;
                // The link back to the original point is only tested when the point moved further
                // than contourOffset; if that link meets a polygon, the query fails.
                if (originalGoal.DistanceTo(goal) > contourOffset)
                {
                    if (PolygonExtensions.Intersections(polygons, goal, originalGoal).Count() > 0)
                    {
                        return null;
                    }
                }
                if (originalStart.DistanceTo(start) > contourOffset)
                {
                    if (PolygonExtensions.Intersections(polygons, start, originalStart).Count() > 0)
                    {
                        return null;
                    }
                }
            }
            // Each graph is built only on the first query that needs it and then kept, so the cost
            // of building it is paid once per instance.
            if (inSolid && outSolidCollisions == null)
            {
                outSolidCollisions = BuildCollisionGraph(outSolidVisibility, contourWeight);
            }
            if (!inSolid && inSolidCollisions == null)
            {
                inSolidCollisions = BuildCollisionGraph(inSolidVisibility, contourWeight);
            }
            Polygon2 sourcePoly = inSolid ? outSolidPoints : inSolidPoints;
            ClipResultTree selectedVisibility = inSolid ? outSolidVisibility : inSolidVisibility;
            var collisions = inSolid ? outSolidCollisions : inSolidCollisions;
            HashSet<LongPair> openSet = new HashSet<LongPair> { start };
            HashSet<LongPair> closedSet = new HashSet<LongPair>();
            Dictionary<LongPair, float> gScore = new Dictionary<LongPair, float> { [start] = 0 };
            // The heuristic is the plain straight-line distance, while edge costs are scaled by
            // contourWeight.
            Dictionary<LongPair, float> fScore = new Dictionary<LongPair, float> { [start] = (float)start.DistanceTo(goal) };
            Dictionary<LongPair, LongPair> cameFrom = new Dictionary<LongPair, LongPair>();
            // Vertices that may connect directly to the goal; the goal edge is added only when one
            // of these is expanded.
            HashSet<LongPair> polPoints = new HashSet<LongPair>(GetVisiblePoints(selectedVisibility, sourcePoly, goal));
            while (openSet.Count > 0)
            {
                var current = GetLowestScore(openSet, fScore);
                if (current.Equals(goal))
                {
                    // The search ran on the moved endpoints, so the original endpoints are put
                    // back at each end when they differ.
                    var path = ReconstructPath(cameFrom, goal);
                    if (inSolid)
                    {
                        if (goal.SquaredDistanceTo(originalGoal) > 0)
                        {
                            path.Add(originalGoal);
                        }
                        if (start.SquaredDistanceTo(originalStart) > 0)
                        {
                            path.Insert(0, originalStart);
                        }
                    }
                    return path;
                }
                openSet.Remove(current);
                closedSet.Add(current);
                Dictionary<LongPair, float> neighbors;
                if (collisions.ContainsKey(current))
                {
                    // Vertices in the graph reuse their cached adjacency. Other nodes, usually the
                    // start, get edges computed on the spot in the else branch, skipping vertices
                    // already closed.
                    neighbors = new Dictionary<LongPair, float>(collisions[current]);
                }
                else
                {
                    neighbors = GetVisiblePoints(selectedVisibility, sourcePoly, current, closedSet).ToDictionary(k => k, k => (float)(k.DistanceTo(current) * contourWeight));
                }
                if (polPoints.Contains(current))
                {
                    // This writes into a per-query copy of the neighbours, so the goal edge does
                    // not persist in the collision graph for later queries.
                    neighbors[goal] = (float)current.DistanceTo(goal) * contourWeight;
                }
                foreach (var neighbor in neighbors)
                {
                    if (closedSet.Contains(neighbor.Key))
                    {
                        continue;
                    }
                    float tentativeG = gScore[current] + neighbor.Value;
                    // Standard A* relaxation. A node that is neither closed nor open is always
                    // accepted; an open node is only updated when the new cost is strictly lower.
                    if (!openSet.Contains(neighbor.Key) || tentativeG < gScore[neighbor.Key])
                    {
                        cameFrom[neighbor.Key] = current;
                        gScore[neighbor.Key] = tentativeG;
                        fScore[neighbor.Key] = gScore[neighbor.Key] + (float)neighbor.Key.DistanceTo(goal);
                        openSet.Add(neighbor.Key);
                    }
                }
            }
            // The open set ran out without reaching the goal.
            return null;
        }

        /// <summary>
        /// Returns the point unchanged if it is inside the contour. Otherwise it projects the point
        /// onto the nearest contour edge and goes 1000 units beyond that projection. Example: point
        /// (0,0) with projection (3000,0) gives l=3000, a scale of 4000/3000 and a result of
        /// (4000,0).
        /// </summary>
        LongPair MovePastContour(LongPair point)
        {
            if (PolygonExtensions.IsPointInsidePaths(contour, point))
            {
                return point;
            }
            double distance;
            var links = PolygonExtensions.NearestEdge(contour, point, out distance);
            // A distance of double.MaxValue means NearestEdge found no edge, so the point is left
            // as it is.
            if (distance == double.MaxValue)
            {
                return point;
            }
            var linkPoint = links.ProjectPoint(point, true).Value;
            var delta = new Melvidor.Data.Point3(linkPoint.First - point.First, linkPoint.Second - point.Second, 0);
            var l = delta.Length;
            // A zero length would divide by zero in the scale below.
            if (l == 0)
            {
                return point;
            }
            delta *= (float)((l + 1000) / l);
            return new LongPair(point.First + (long)delta.X, point.Second + (long)delta.Y);
        }

        /// <summary>
        /// Linear scan over the open set. When scores tie, the first one in HashSet enumeration
        /// order wins. The caller only calls this with a non-empty set, so the default LongPair is
        /// never returned.
        /// </summary>
        static LongPair GetLowestScore(HashSet<LongPair> openSet, Dictionary<LongPair, float> scores)
        {
            float minVal = float.MaxValue;
            LongPair result = new LongPair();
            foreach (var k in openSet)
            {
                if (scores[k] < minVal)
                {
                    minVal = scores[k];
                    result = k;
                    // Costs are non-negative, so a score of zero cannot be beaten.
                    if (minVal == 0)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Follows the parent links back from the goal until it reaches the start, which has no
        /// entry, then reverses the list so the path runs from start to goal.
        /// </summary>
        static Polygon2 ReconstructPath(Dictionary<LongPair, LongPair> cameFrom, LongPair current)
        {
            Polygon2 path = new Polygon2(0);
            path.Add(current);
            while (cameFrom.ContainsKey(current))
            {
                current = cameFrom[current];
                path.Add(current);
            }
            path.Reverse();
            return path;
        }

        /// <summary>
        /// Each convex vertex is added to visited before its query, so it skips itself and every
        /// vertex handled earlier. Each unordered pair is therefore tested once;
        /// BuildCollisionGraph then stores both directions.
        /// </summary>
        static List<Tuple<LongPair, LongPair, float>> GetVisibilityEdges(ClipResultTree visibility)
        {
            var points = GetConvexPoints(visibility);
            var edges = new List<Tuple<LongPair, LongPair, float>>();
            HashSet<LongPair> visited = new HashSet<LongPair>();
            for (int i = 0; i < points.Count; i++)
            {
                visited.Add(points[i]);
                // The query is lazy and reads visited, so AddRange has to consume it before the
                // next loop iteration changes the set.
                var visible = GetVisiblePoints(visibility, points, points[i], visited);
                edges.AddRange(visible.Select(t => new Tuple<LongPair, LongPair, float>(points[i], t, (float)points[i].DistanceTo(t))));
            }
            return edges;
        }

        static IEnumerable<LongPair> GetVisiblePoints(ClipResultTree visibility, Polygon2 selectedPoly, LongPair point, HashSet<LongPair> excludeCheck = null)
        {
            int index = -1;
            LongPair previous = new LongPair();
            LongPair next = new LongPair();
            // If the point is a vertex of one of these polygons, its neighbours on the first
            // polygon that holds it are recorded for the wedge test below.
            foreach (var node in PolygonExtensions.Children(visibility))
            {
                if ((index = node.GetPolygon().IndexOf(point)) > -1)
                {
                    previous = node.GetPolygon()[index == 0 ? node.GetPolygon().Count - 1 : index - 1];
                    next = node.GetPolygon()[(index + 1) % node.GetPolygon().Count];
                    break;
                }
            }
            // Builds one triangle per polygon edge, from the query point to that edge, and keeps
            // only the clockwise ones. Any candidate inside a kept triangle is dropped.
            var filters = visibility.Children().SelectMany(pol => pol.GetPolygon().Select((pt, i) => new Triangle(point, pol.GetPolygon()[(i + 1) % pol.GetPolygon().Count], pt))).Where(f => f.IsClockwise()).ToList();
            // A lazy PLINQ query with no guaranteed order. excludeCheck is read when the query
            // runs, not when it is created.
            return selectedPoly.AsParallel().Where(candidate =>
            {
                if (excludeCheck != null && excludeCheck.Contains(candidate))
                {
                    return false;
                }
                // For a vertex point, a candidate is rejected when its cross product is negative
                // against both the incoming edge (previous to point) and the outgoing edge (point
                // to next).
                if (index > -1 && !(PathFinder.Cross(previous, point, candidate) >= 0) && !(PathFinder.Cross(point, next, candidate) >= 0))
                {
                    return false;
                }
                return !filters.Any(f => f.Contains(candidate));
            });
        }

        /// <summary>
        /// The z component of (q-p)×(r-p). Example: p=(0,0), q=(1,0), r=(0,1) gives 1*1-0*0=1,
        /// which is positive for a counter-clockwise turn in standard axes.
        /// </summary>
        static double Cross(LongPair p, LongPair q, LongPair r)
        {
            return (q.First - p.First) * (r.Second - p.Second) - (q.Second - p.Second) * (r.First - p.First);
        }

        static Polygon2 GetConvexPoints(ClipResultTree tree)
        {
            // Joins the qualifying vertices of every child polygon into one path, removing
            // duplicates so that a shared vertex becomes a single graph node.
            return PolygonExtensions.ToPath(tree.Children().SelectMany(node => node.GetPolygon().Where((pt, i) => IsConvexVertex(node.GetPolygon(), i))).Distinct());
        }

        /// <summary>
        /// Crosses the incoming and outgoing edge directions. Example: (0,0)→(1,0)→(1,-1) gives
        /// 1*(-1)-0*0=-1, so it qualifies. Collinear vertices give 0 and are excluded.
        /// </summary>
        static bool IsConvexVertex(Polygon2 poly, int index)
        {
            var pPrev = poly[index == 0 ? poly.Count - 1 : index - 1];
            var p = poly[index];
            var pNext = poly[(index + 1) % poly.Count];
            var directionPrev = new LongPair(p.First - pPrev.First, p.Second - pPrev.Second);
            var directionOfCurrent = new LongPair(pNext.First - p.First, pNext.Second - p.Second);
            var crossProdOfThreePoints = directionPrev.First * directionOfCurrent.Second - directionPrev.Second * directionOfCurrent.First;
            return crossProdOfThreePoints < 0;
        }
    }
}
