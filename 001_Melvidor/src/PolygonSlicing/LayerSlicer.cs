/*
 * Cuts a triangle mesh with a horizontal plane and turns the crossing points into closed 2D
 * polygons in integer coordinates. Slice scans the Z-sorted vertices and uses UnprocessedBetween
 * to collect the edges that straddle the plane, raising the plane whenever a vertex lies exactly
 * on it. TraceContours then walks from edge to edge through triangle neighbours and matched edges,
 * producing one polygon per closed walk. SliceLayer and GetOutlinePaths offset those polygons and
 * union them with Clipper. CheckSelfIntersection is a separate static test on one integer path.
 */
using Clipping;
using Coordinates;
using Geometry.OffsetExtensions;
using LayerModel;
using LongGeometry;
using Meshing;
using PolygonGeometry;
using PolygonSets;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Configuration;
using Melvidor.Data;

namespace PolygonSlicing
{
    public class LayerSlicer
    {
        /// <summary>
        /// Each edge's endpoints as indices into VerticesAfterCut, X the start and Y the end. An
        /// edge's id is its index here, and FindNearestNeighbourEdgeId treats ids 3k, 3k+1 and 3k+2
        /// as one triangle.
        /// </summary>
        private readonly GridPoint[] linesAfterCut;
        /// <summary>
        /// Edge ids in scan order. UnprocessedBetween stops at the first edge whose start index
        /// reaches the upper bound, so this order must be by ascending start vertex.
        /// </summary>
        private readonly List<int> linesAfterCutIndex;
        /// <summary>
        /// Per edge id: a value in [0, 100000000) is the edge to continue through. Any other value,
        /// shifted up by 100000000, is a key into linesAfterCutIndexByEdgeNumberFromVertexId.
        /// </summary>
        private readonly int[] linesAfterCutIndicesOfIds;
        /// <summary>
        /// Vertex positions. Slice's linear search for the first vertex at or above the plane
        /// requires them in ascending Z order.
        /// </summary>
        private readonly List<Point3> VerticesAfterCut;
        /// <summary>
        /// Candidate edge ids per shifted key. TraceContours picks the unprocessed candidate whose
        /// crossing point is nearest the last point.
        /// </summary>
        private readonly Dictionary<int, List<int>> linesAfterCutIndexByEdgeNumberFromVertexId;
        private readonly Configuration _configuration;

        public LayerSlicer(MeshTopology triangleMeshStartInformation, Configuration configuration)
        {
            _configuration = configuration;
            linesAfterCut = triangleMeshStartInformation.EdgeKeys;
            linesAfterCutIndex = triangleMeshStartInformation.EdgeOrder;
            linesAfterCutIndicesOfIds = triangleMeshStartInformation.MatchedEdge;
            VerticesAfterCut = triangleMeshStartInformation.WeldedVertices;
            linesAfterCutIndexByEdgeNumberFromVertexId = triangleMeshStartInformation.Loops;
        }

        /// <summary>
        /// Traces the polygons at z, offsets them by SimplifyPolygonModel scaled by 1e7 (the factor
        /// TraceContours uses for coordinates) together with ShrinkageCompensation, then unions
        /// them twice with the even-odd rule. The LayerData records the requested z even when Slice
        /// nudged the plane.
        /// </summary>
        public LayerData SliceLayer(float z, int layerNumber, bool topLayer = true)
        {
            var layer = Slice(z);
            var simplifiedLayer = new PathBuilder();

			// The static REPAIR_CLIPPER_OFFSET_ERROR flag is off only for this one offset, then
			// restored. Because it is static, every other user of Configuration sees the change
			// meanwhile.
			var oldValue = Configuration.REPAIR_CLIPPER_OFFSET_ERROR;
			Configuration.REPAIR_CLIPPER_OFFSET_ERROR = false;  
			layer = GeometryExtensions.OffsetBy(layer, _configuration.SimplifyPolygonModel * 1e7f, _configuration.ShrinkageCompensation, true);
			Configuration.REPAIR_CLIPPER_OFFSET_ERROR = oldValue;
			simplifiedLayer.Add(layer);

            var simpleLayer = new PolygonSet(0);
            if (topLayer)
            {
                simplifiedLayer.GenerateXYOffset(Clipper2Lib.ClipType.Union, simpleLayer, Clipper2Lib.FillRule.EvenOdd);
            }
            else
            {
                simplifiedLayer.GenerateXYOffset(Clipper2Lib.ClipType.Union, simpleLayer, Clipper2Lib.FillRule.EvenOdd);
            }
            // Second union pass: the first result is fed back in, and the output overwrites
            // simpleLayer.
            simplifiedLayer.Clear();
            simplifiedLayer.Add(simpleLayer);
            simplifiedLayer.GenerateXYOffset(Clipper2Lib.ClipType.Union, simpleLayer, Clipper2Lib.FillRule.EvenOdd);

            return new LayerData(layerNumber, z, simpleLayer);
        }

        /// <summary>
        /// With reverseOrientation, each polygon for which ClipEngine.Orientation is true is
        /// reversed in place before offsetting, and the union uses the non-zero rule instead of
        /// even-odd.
        /// </summary>
        public PolygonSet GetOutlinePaths(float z, bool reverseOrientation)
        {
            var layer = Slice(z);
            PathBuilder simplifiedLayer;
            if (reverseOrientation)
            {
                foreach (var polygon in layer.Where(ClipEngine.Orientation))
                {
                    polygon.Reverse();
                }
            }

			layer = GeometryExtensions.OffsetBy(layer, _configuration.SimplifyPolygonModel * 1e7f, _configuration.ShrinkageCompensation, true);
            simplifiedLayer = new PathBuilder();
			simplifiedLayer.Add(layer);
            // The union result is written into layer, replacing the offset polygons already added
            // to simplifiedLayer.
            if (!reverseOrientation)
            {
                simplifiedLayer.GenerateXYOffset(Clipper2Lib.ClipType.Union, layer, Clipper2Lib.FillRule.EvenOdd);
            }
            else
            {
                simplifiedLayer.GenerateXYOffset(Clipper2Lib.ClipType.Union, layer, Clipper2Lib.FillRule.NonZero);
            }
			return layer;
        }

        /// <summary>
        /// Collects edges whose start index is below lastIndex and whose end index is above
        /// firstIndex; with Z-sorted vertices these straddle the plane. Example: vertex Zs 0,1,2,3
        /// and z=1.5 give bounds 1 and 2, so edges from vertex 0 or 1 to vertex 2 or 3 are kept.
        /// When such an edge has an endpoint exactly at z, it counts one and returns at once,
        /// leaving a partial set for Slice to discard.
        /// </summary>
        private void UnprocessedBetween(HashSet<int> unprocessedEdges, int firstIndex, int lastIndex, float z,
            ref int numberOfProcessedLines)
        {
            for (var i = 0; i < linesAfterCutIndex.Count; i++)
            {
                var lineIndex = linesAfterCutIndex[i];
                int startPoint = linesAfterCut[lineIndex].X;
                int endPoint = linesAfterCut[lineIndex].Y;
                var firstPointLayer = VerticesAfterCut[startPoint].Z;
                var secondPointLayer = VerticesAfterCut[endPoint].Z;

                if (startPoint >= lastIndex) break;
                if (endPoint <= firstIndex) continue;
                if (firstPointLayer == z || secondPointLayer == z)
                {
                    numberOfProcessedLines++;
                    return;
                }

                unprocessedEdges.Add(linesAfterCutIndex[i]);
            }
        }

        /// <summary>
        /// Consumes unprocessedEdges, one polygon per walk. A walk starts at any unused edge and
        /// follows its matched edge, or the nearest Loops candidate. It keeps expanding through
        /// neighbours queued by AddPointToPoints3E until none is left in the set, which closes the
        /// loop. Edges leave the set as they are used, so a crossing joins at most one polygon.
        /// </summary>
        private PolygonSet TraceContours(HashSet<int> unprocessedEdges, float z)
        {
            var vc = new
            {
                unprocessedEdges = unprocessedEdges,
                z = z
			};

            var layer = new PolygonSet(0);
            // Edges already consumed by an earlier walk are skipped at dequeue. The outer loop
            // ends when the set, not the queue, is empty.
            var remainToProcessQueue = new Queue<int>(vc.unprocessedEdges);

            while (vc.unprocessedEdges.Count > 0)
            {   
                var eNext = remainToProcessQueue.Dequeue();

                if (!vc.unprocessedEdges.Contains(eNext)) continue;
                var points = new List<Point3>();
                var nextEdgesQueue = new LinkedList<int>();

                var last = new PathSegment(VerticesAfterCut[linesAfterCut[eNext].X],
                                           VerticesAfterCut[linesAfterCut[eNext].Y]);

                var linePoint = IntersectionOfTriangle3D(last, vc.z);
                // there are two cases that needs to be solved here
                // when triangle's vertex lies on the current height plane
                points.Add(linePoint);

                // edge[i] : i <- 0, 1, 2
                // when contact points are not on vertices
                if (linesAfterCutIndicesOfIds[eNext] >= 0 &&
                    linesAfterCutIndicesOfIds[eNext] < 100000000)
                {
                    // Crosses into the matched edge's triangle. Its other edges that still cross
                    // the plane add their points and are queued for further walking.
                    AddPointToPoints3E(linesAfterCutIndicesOfIds[eNext], points, nextEdgesQueue,
                                       vc.z, vc.unprocessedEdges);
                    vc.unprocessedEdges.Remove(linesAfterCutIndicesOfIds[eNext]);
                }
                else
                {
                    // second case - when triangles edge lies in plane, line is edge - index is negative
                    // to determine order of points in in the polygon we need to compare id of eNext  and next_to_eNext
                    // (smaller than one) ,which next edge to process
                    var ids = linesAfterCutIndexByEdgeNumberFromVertexId[linesAfterCutIndicesOfIds[eNext] + 100000000];
                    Func<int, bool> whereFunc = (ed => (ed != eNext) && (vc.unprocessedEdges.Contains(ed)));
                    // Only the nearest candidate is used; the break stops after the first element
                    // in distance order.
                    foreach (var nextNearestEdge in
                        ids.Where(whereFunc).OrderBy(ed => IntersectionOfTriangle3D(new PathSegment(VerticesAfterCut[linesAfterCut[ed].X],
                            VerticesAfterCut[linesAfterCut[ed].Y]), vc.z).Distance2Squared(points.Last())).ToList())
                    {
                        var next = new PathSegment(VerticesAfterCut[linesAfterCut[nextNearestEdge].X],
                            VerticesAfterCut[linesAfterCut[nextNearestEdge].Y]);
                        points.Add(IntersectionOfTriangle3D(next, vc.z));
                        AddPointToPoints3E(nextNearestEdge, points, nextEdgesQueue, vc.z, vc.unprocessedEdges);
                        vc.unprocessedEdges.Remove(nextNearestEdge);
                        break;
                    }
                }

                vc.unprocessedEdges.Remove(eNext);

                // Each queued edge is crossed in the same two ways. The walk stops once
                // AddPointToPoints3E finds no neighbour left in the set.
                while (nextEdgesQueue.Count > 0)
                {
                    eNext = nextEdgesQueue.First();
                    nextEdgesQueue.RemoveFirst();

                    if (linesAfterCutIndicesOfIds[eNext] >= 0 &&
                    linesAfterCutIndicesOfIds[eNext] < 100000000)
                    {
                        AddPointToPoints3E(linesAfterCutIndicesOfIds[eNext], points, nextEdgesQueue,
                            vc.z, vc.unprocessedEdges);
                        vc.unprocessedEdges.Remove(eNext);
                        vc.unprocessedEdges.Remove(linesAfterCutIndicesOfIds[eNext]);
                    }
                    else
                    {
                        var ids = linesAfterCutIndexByEdgeNumberFromVertexId[linesAfterCutIndicesOfIds[eNext] + 100000000];
                        foreach (var nextNearestEdge in
                          ids.Where(ed => (ed != eNext) && (vc.unprocessedEdges.Contains(ed))).OrderBy(
                            ed =>
                                IntersectionOfTriangle3D(new PathSegment(VerticesAfterCut[linesAfterCut[ed].X],
                                    VerticesAfterCut[linesAfterCut[ed].Y]), vc.z).Distance2(points.Last())).ToList())
                        {
                            var next = new PathSegment(VerticesAfterCut[linesAfterCut[nextNearestEdge].X],
                                VerticesAfterCut[linesAfterCut[nextNearestEdge].Y]);
                            points.Add(IntersectionOfTriangle3D(next, vc.z));
                            AddPointToPoints3E(nextNearestEdge, points, nextEdgesQueue, vc.z, vc.unprocessedEdges);
                            vc.unprocessedEdges.Remove(eNext);
                            vc.unprocessedEdges.Remove(nextNearestEdge);
                            break;
                        }
                    }
                }
                // Walks of two or fewer points enclose no area and are dropped. Coordinates are
                // rounded to five decimals and scaled by 1e7, e.g. x 1.234567 becomes 1.23457 and
                // then 12345700.
                if (points.Count > 2)
                {
                    var sd = PolygonExtensions.ToPath(points.Select(p => new LongPair((long)(Math.Round(p.X, 5) * 1e7), (long)(Math.Round(p.Y, 5) * 1e7))));
                    layer.Add(sd);
                }
            }

            return layer;
        }

        /// <summary>
        /// Finds the vertex index bracket around z and collects the straddling edges. If an
        /// endpoint lies exactly on the plane, the set is cleared, z rises by 0.0001 and the search
        /// restarts from vertex 0. Example: Zs 0,1,2,3 with z=1 forces z to 1.0001, which brackets
        /// vertices 1 and 2. If every vertex is below z, the result is an empty PolygonSet.
        /// </summary>
        private PolygonSet Slice(float z)
        {
            var unprocessedEdges = new HashSet<int>();
            int lastIndex = 0;
            int startIndex = lastIndex;
            while (true)
            {
                int index = startIndex;
                while (index < VerticesAfterCut.Count && VerticesAfterCut[index].Z < z)
                {
                    index++;
                }
                if (index == VerticesAfterCut.Count)
                {
                    break;
                }

                int firstIndex;
                if (VerticesAfterCut[index].Z == z)
                {
                    firstIndex = index;
                    // Skips the run of vertices at exactly z, stopping at the last vertex so index
                    // stays in range.
                    while (index < VerticesAfterCut.Count - 1 && VerticesAfterCut[index].Z == z)
                    {
                        index++;
                    }
                    lastIndex = index;
                }
                else
                {
                    // The bracket is the last vertex below z and the first above it. When index is
                    // 0, no edge starts below lastIndex, so nothing is collected.
                    firstIndex = index - 1;
                    lastIndex = index;
                }

                int numberOfProcessedLines = 0;
                UnprocessedBetween(unprocessedEdges, firstIndex, lastIndex, z, ref numberOfProcessedLines);
                if (numberOfProcessedLines == 0)
                {
                    break;
                }

                // a vertex lies exactly on the plane, move the plane slightly up and try again
                unprocessedEdges.Clear();
                z += 0.0001f;
            }

            return TraceContours(unprocessedEdges, z);
        }

        /// <summary>
        /// Returns 1 when two non-adjacent segments of the closed path meet, -1 when none do, and 0
        /// for fewer than three points. Adjacent segments are skipped because Intersection3d counts
        /// a shared endpoint as a hit. With four points (pathLen 3), segment 0-1 is tested against
        /// 2-3, and 1-2 against the closing segment 3-0.
        /// </summary>
        public static int CheckSelfIntersection(List<LongPair> path)
        {
            if (path.Count < 3) return 0;

            int pathLen = path.Count - 1;
            LongPair ip = new LongPair();

            // Check for self-intersection between segments in the main loop
            for (int i = 0; i < pathLen; i++)
            {
                for (int j = i + 2; j < pathLen; j++)
                {
                    if (Intersection3d(path[i], path[i + 1], path[j], path[j + 1], ref ip) == 1)
                        return 1; // Path is self-intersecting
                }
            }

            // Check for self-intersection between segments in the main loop and the last loop (close the path)
            for (int i = 1; i < pathLen - 1; i++)
            {
                // Segment 0 and segment pathLen-1 are excluded here because they touch the closing
                // segment at its ends.
                if (Intersection3d(path[i], path[i + 1], path[pathLen], path[0], ref ip) == 1)
                    return 1; // Path is self-intersecting
            }

            return -1; // Path is not self-intersecting
        }

        /// <summary>
        /// Writes each segment's line as a*x + b*y + c = 0 and solves the pair by Cramer's rule, in
        /// float. The crossing is stored in p (First is x, Second is y), truncated to long. Returns
        /// -1 for parallel lines, 0 when the crossing falls outside either segment's inclusive
        /// bounding box, and 1 otherwise.
        /// </summary>
        private static int Intersection3d(LongPair ln11, LongPair ln12, LongPair ln21, LongPair ln22,
            ref LongPair p)
        {
            float B1 = ln12.Second - ln11.Second;
            float B2 = ln11.First - ln12.First;
            float C1 = -B1 * ln11.First - B2 * ln11.Second;
            float A21 = ln22.Second - ln21.Second;
            float B22 = ln21.First - ln22.First;
            float C2 = -A21 * ln21.First - B22 * ln21.Second;
            float det = A21 * B2 - B1 * B22;
            if (det == 0f) return -1;
            p.Second = (long)((B1 * C2 - A21 * C1) / det);
            p.First = (long)((B22 * C1 - B2 * C2) / det);

            // Each of the four range tests checks one segment along one axis, whichever endpoint
            // is larger.
            if (ln11.First > ln12.First)
            {
                if (p.First < ln12.First || p.First > ln11.First) return 0;
            }
            else
            {
                if (p.First < ln11.First || p.First > ln12.First) return 0;
            }

            if (ln11.Second > ln12.Second)
            {
                if (p.Second < ln12.Second || p.Second > ln11.Second) return 0;
            }
            else
            {
                if (p.Second < ln11.Second || p.Second > ln12.Second) return 0;
            }

            if (ln21.First > ln22.First)
            {
                if (p.First < ln22.First || p.First > ln21.First) return 0;
            }
            else
            {
                if (p.First < ln21.First || p.First > ln22.First) return 0;
            }

            if (ln21.Second > ln22.Second)
            {
                if (p.Second < ln22.Second || p.Second > ln21.Second) return 0;
            }
            else
            {
                if (p.Second < ln21.Second || p.Second > ln22.Second) return 0;
            }
            return 1;
        }


        /// <summary>
        /// Interpolates from the lower endpoint b toward the higher endpoint a. Example: b=(0,0,0),
        /// a=(10,4,2) and z=0.5 give t=0.25 and the point (2.5,1,0.5). A horizontal segment returns
        /// b's X and Y. The point is not clamped to the segment.
        /// </summary>
        Point3 IntersectionOfTriangle3D(PathSegment lineSegment, float z)
        {
            var point = new Point3(-1, -1, z);

            Point3 a, b;
            if (lineSegment.StartPoint.Z > lineSegment.EndPoint.Z)
            {
                a = lineSegment.StartPoint;
                b = lineSegment.EndPoint;
            }
            else
            {
                a = lineSegment.EndPoint;
                b = lineSegment.StartPoint;
            }

            var vectorX = a.X - b.X;
            var vectorY = a.Y - b.Y;
            var vectorZ = a.Z - b.Z;
            if (vectorZ == 0)
            {
                point.X = b.X;
                point.Y = b.Y;
                return point;
            }

            point.X = b.X + (z - b.Z) * vectorX / vectorZ;
            point.Y = b.Y + (z - b.Z) * vectorY / vectorZ;

            return point;
        }

        /// <summary>
        /// For the two other edges of edgeId's triangle, adds each edge's crossing point and queues
        /// it if it is still in the set. It does not remove them; callers do that. A plane crossing
        /// a triangle away from its vertices cuts two edges, so usually one neighbour qualifies;
        /// when both do, they are added in ascending id order.
        /// </summary>
        private void AddPointToPoints3E(int edgeId, List<Point3> points, LinkedList<int> nextEdgesQueue, float z, HashSet<int> setOfEdgeNumberToFind)
        {
            var closedNeighbours = FindNearestNeighbourEdgeId(edgeId); // all neighbour node
            foreach (int edgeNo in closedNeighbours)
            {
                if (setOfEdgeNumberToFind.Contains(edgeNo))
                {
                    var traingleLineClass = linesAfterCut[edgeNo];
                    var a = new PathSegment(VerticesAfterCut[traingleLineClass.X], VerticesAfterCut[traingleLineClass.Y]);
                    points.Add(IntersectionOfTriangle3D(a, z));
                    nextEdgesQueue.AddLast(edgeNo);
                }
            }
        }

        /// <summary>
        /// Returns the two other ids in edgeNumber's group of three, in ascending order. Example: 7
        /// is position 1 of group 2, giving 6 and 8.
        /// </summary>
        private List<int> FindNearestNeighbourEdgeId(int edgeNumber)
        {
            var edgesGroup = edgeNumber / 3;
            var point = edgeNumber - edgesGroup * 3;
            switch (point)
            {
                case 0:
                    {
                        return new List<int> { edgeNumber + 1, edgeNumber + 2 };
                    }
                case 1:
                    {
                        return new List<int> { edgeNumber - 1, edgeNumber + 1 };
                    }
                default:
                    {
                        return new List<int> { edgeNumber - 2, edgeNumber - 1 };
                    }
            }
        }
    }
}
