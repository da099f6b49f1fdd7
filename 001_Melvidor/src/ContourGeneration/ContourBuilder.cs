/*
 * Cuts a triangle mesh layer with a horizontal plane and turns the crossing edges into closed
 * polygons in long integer coordinates scaled by 10000000. The private Slice(float) finds the
 * edges that span height z and moves z up by 0.0001 until no edge endpoint lies exactly on it.
 * ReorderEdgesAndCreatePolygons then walks from edge to edge through the pairing table _p128, the
 * groups in edgeGroups and the triangle layout of edge indices, and projects each edge onto the
 * plane. The public Slice, BuildPaths and BuildContourPlan post-process those raw loops with
 * simplification, clipping and offsetting.
 */
using PolyKind;
using ClipKind;
using FillKind;
using LegacyClipping;
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using ListComparison;
namespace ContourGeneration
{
    public partial class ContourBuilder
    {
  

        #region private members
        private readonly MeshEdge[] _edges;
        /// <summary>
        /// Per-edge link: a value in [0, 100000000) is the index of another edge to continue from,
        /// and any other value is shifted by 100000000 to index edgeGroups.
        /// </summary>
        private readonly int[] _p128;
        private readonly Melvidor.Classic.Configuration.Configuration Config;
		#endregion //private members

        /// <summary>
        /// Keeps the layer's edge, vertex, pairing and group data for later slicing; nothing is
        /// computed here.
        /// </summary>
        public ContourBuilder(Layer layer, Melvidor.Classic.Configuration.Configuration config)
        {
            Config = config;
            _edges = layer.Edges;
            sortedEdgeIndices = layer.SortedEdgeIndices;
            _p128 = layer.EdgePairs;
            vertices = layer.Vertices;
            edgeGroups = layer.EdgeGroups;
        }
      
        #region public methods

        public LayerHeightSource Slice(float z,bool noHoles = true)
        {
            LayerHeightSource sliceContext = new LayerHeightSource(z,Config);
            // With a single argument, the overload without the optional parameter is chosen, so
            // this calls the private edge-walking Slice and not this method.
            List<List<LongPair>> ret = Slice(z);
            
            PolyTree plyg = new PolyTree();
            PolygonClipper clip = new PolygonClipper(0);
            // Distances are multiplied by 10000000 to match the scale used when points were
            // converted to LongPair.
            ret = PolygonOffsetter.SimplifyPaths(ret, Config.SimplifyDistanceContour*10000000, Config.SL_ContourOffset, true);
            
            sliceContext.SimplifiedContour(ret);
            sliceContext.CrossContours(ret);
            
            clip.AddPaths(ret, PolyType.Subject, true);
            // With only subject paths added, Difference keeps the even-odd region of the loops,
            // while Union merges them instead.
            if (noHoles) clip.Execute(ClipOperation.Difference, plyg, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
            else  clip.Execute(ClipOperation.Union, plyg, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
            List<List<LongPair>> fill_result = ListComparers.PolyTreeToPaths(plyg);
            if (noHoles)
            {
                fill_result = OffsetCleaner.SimplifyPaths(fill_result, Config.SimplifyDistanceContour*10000000, Config.SL_ContourOffset, false);
                // Shrinks the region by the contour offset plus the nozzle addition, passes the
                // hole allowance as the second negated distance, and simplifies before and after
                // the offset.
                fill_result = IntersectionHelper.OffsetPolygons(fill_result, -(Config.SL_ContourOffset + Config.PRINT_NOOZLE_OFFSET_ADD)*10000000, -Config.NozzleOffsetHoleAdd*10000000, JoinKind.JoinKind.Miter);
                fill_result = OffsetCleaner.SimplifyPaths(fill_result, Config.SimplifyDistanceContour*10000000, Config.SL_ContourOffset, false);
            }
            // The clipper is reused, so its old paths must be cleared before the final union
            // writes into the context's fill result.
            clip.Clear();
            clip.AddPaths(fill_result, PolyType.Subject, true);
            clip.Execute(ClipOperation.Union, sliceContext.FillResult(), ClipFillType.EvenOdd);
            return sliceContext;
        }
        
        /// <summary>
        /// Returns the sliced region as paths; outsideToInside picks a NonZero union of uniformly
        /// oriented loops instead of an even-odd difference.
        /// </summary>
        public List<List<LongPair>> BuildPaths(float z, bool outsideToInside)
        {
            List<List<LongPair>> ret  = Slice(z);
            if(outsideToInside)
            {
                // Reverses each loop whose Orientation is true, so every loop has the same
                // orientation before the NonZero union below.
                foreach(List<LongPair> poly in ret)
                {
                    if(PolygonClipper.Orientation(poly))
                    {
                        poly.Reverse();
                    }
                }
            }
            PolyTree plyg = new PolyTree();
            PolygonClipper clip = new PolygonClipper(0);
            clip.AddPaths(ret, PolyType.Subject, true);
            if (!outsideToInside) clip.Execute(ClipOperation.Difference, plyg, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
            else  clip.Execute(ClipOperation.Union, plyg, ClipFillType.NonZero, ClipFillType.NonZero);
            return ListComparers.PolyTreeToPaths(plyg);
        }

        public ShellLayer BuildContourPlan(float z)
        {
            List<List<LongPair>> ret = Slice(z);

            PolyTree plyg = new PolyTree();
            PolygonClipper clip = new PolygonClipper(0);
            // Unlike the public Slice, this simplification passes false as the last argument and
            // skips the later offsetting.
            ret = PolygonOffsetter.SimplifyPaths(ret, Config.SimplifyDistanceContour*10000000, Config.SL_ContourOffset, false);
            
            clip.AddPaths(ret, PolyType.Subject, true);
            clip.Execute(ClipOperation.Difference, plyg, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
            
            return new ShellLayer(ListComparers.PolyTreeToPaths(plyg),z,Config);
        }
        #endregion //public methods
        #region private methods
        #region Slice
        /// <summary>
        /// Adds to addToUnprocessed each edge that spans the window between start and end, and
        /// stops early, incrementing hasIntersection, as soon as a spanning edge has an endpoint
        /// exactly at z.
        /// </summary>
        private void SliceTriangleIntersection(HashSet<int> addToUnprocessed, int start, int end, float z, ref int hasIntersection)
        {
            for(int j = 0; j < sortedEdgeIndices.Count; ++j)
            {
                MeshEdge edge = _edges[sortedEdgeIndices[j]];

                // sortedEdgeIndices is walked in order and the loop ends at the first edge whose
                // column reaches end, so the scan depends on that order.
                if (edge.GetColumn() >= end)
                    break;
                
                if (edge.GetRow() > start)
                {
                    // An endpoint lying exactly on the plane makes the edge's projection
                    // ambiguous, so the caller retries at a slightly higher z.
                    if(vertices[edge.GetColumn()].Z == z || vertices[edge.GetRow()].Z == z)
                    {
                        ++hasIntersection;
                        return;
                    }
                    addToUnprocessed.Add(sortedEdgeIndices[j]);
                }
            }
        }

        /// <summary>
        /// Consumes _unprocessedEdges and builds one polygon each time it takes an edge still in
        /// the set as a new start. Each step moves through a partner edge or group, then through
        /// the other edges of that edge's triangle.
        /// </summary>
        private List<List<LongPair>> ReorderEdgesAndCreatePolygons(HashSet<int> _unprocessedEdges, float z)
        {
            int eNext;
            List<List<LongPair>> polygons = new List<List<LongPair>>(); 
            // The queue is a snapshot used only to pick start edges; entries already removed from
            // the set are skipped.
            Queue<int> queue_unrpc = new Queue<int>(_unprocessedEdges) ;
            while (_unprocessedEdges.Count > 0)
            {
                eNext = queue_unrpc.Dequeue();
                if (_unprocessedEdges.Contains(eNext))
                {
                    List<Point3> points = new List<Point3>();
                    LinkedList<int> linkedList = new LinkedList<int>();

                    Point3 p = PointProjection(new Edge(vertices[_edges[eNext].GetColumn()], vertices[_edges[eNext].GetRow()]), z);
                    points.Add(p);
                    // A direct partner: its projection equals the current point, so only the other
                    // crossing edges of its triangle add points.
                    if(_p128[eNext] >= 0 && _p128[eNext] < 100000000)
                    {
                        AddAnotherPointHereFromEdgeIfStartsFromEdge(_p128[eNext], points, linkedList, z, _unprocessedEdges);
                        _unprocessedEdges.Remove(_p128[eNext]);
                    }
                    else
                    {
                        // Example: a link value of -99999995 selects group 5.
                        List<int> Edges = edgeGroups[_p128[eNext] + 100000000];
                        // Among the group's other unprocessed edges, only the one whose projection
                        // is nearest the last point is used, because of the break.
                        foreach (int ed in Edges.Where(ed => ed != eNext && _unprocessedEdges.Contains(ed)).OrderBy(ed => PointProjection(new Edge(vertices[_edges[ed].GetColumn()], vertices[_edges[ed].GetRow()]), z).Distance2Squared(points.Last())).ToList())
                        {
                            points.Add(PointProjection(new Edge(vertices[_edges[ed].GetColumn()], vertices[_edges[ed].GetRow()]), z));
                            AddAnotherPointHereFromEdgeIfStartsFromEdge(ed, points, linkedList, z, _unprocessedEdges);
                            _unprocessedEdges.Remove(ed);
                            break;
                        }
                    }
                    // The start edge is removed only now, so the Where filters above can still see
                    // it as eNext and exclude it explicitly.
                    _unprocessedEdges.Remove(eNext);

                    // linkedList holds edges added by AddAnotherPointHereFromEdgeIfStartsFromEdge;
                    // each is followed in turn until the chain adds no new edge.
                    while (linkedList.Count > 0)
                    {
                        eNext = linkedList.First();
                        linkedList.RemoveFirst();
                        if(_p128[eNext] >= 0 && _p128[eNext] < 100000000)
                        {
                            AddAnotherPointHereFromEdgeIfStartsFromEdge(_p128[eNext], points, linkedList, z, _unprocessedEdges);
                            _unprocessedEdges.Remove(eNext);
                            _unprocessedEdges.Remove(_p128[eNext]);
                        }
                        else
                        {
                            List<int> Edges = edgeGroups[_p128[eNext] + 100000000];
                            foreach (int ed in Edges.Where(ed => ed != eNext && _unprocessedEdges.Contains(ed)).OrderBy(ed => PointProjection(new Edge(vertices[_edges[ed].GetColumn()], vertices[_edges[ed].GetRow()]), z).Distance2(points.Last())).ToList())
                            {
                                points.Add(PointProjection(new Edge(vertices[_edges[ed].GetColumn()], vertices[_edges[ed].GetRow()]), z));
                                AddAnotherPointHereFromEdgeIfStartsFromEdge(ed, points, linkedList, z, _unprocessedEdges);
                                _unprocessedEdges.Remove(eNext);
                                _unprocessedEdges.Remove(ed);
                                break;
                            }
                        }

                    }
                    // Chains of two points or fewer cannot enclose an area and are dropped.
                    if (points.Count > 2)
                    {
                        // Rounds to 5 decimals, then scales by 10000000; for example 1.234567
                        // becomes 1.23457 and then 12345700.
                        List<LongPair> tmp = points.Select(point => new LongPair((long)(Math.Round(point.X, 5) * 10000000), (long)(Math.Round(point.Y, 5) * 10000000))).ToList();
                        polygons.Add(tmp);
                    }
                }
            }
            return polygons;
        }
        /// <summary>
        /// Retries at rising heights until the spanning edges have no endpoint on the plane, then
        /// builds polygons from them; returns an empty list when every vertex is below z.
        /// </summary>
        private List<List<LongPair>> Slice(float z)
        {
            HashSet<int> unprocessedEdges = new HashSet<int>();
            int end = 0, actual = end;
            while (true)
            {
                int start;
                // Finds the first vertex, in stored order, with Z at or above z.
                for (start = 0; start < vertices.Count; ++start)
                {
                    if (vertices[start].Z >= z)
                        break; 
                }
                if (start != vertices.Count)
                {
                    // If vertices sit exactly at z, the window runs from the first of them to the
                    // first vertex after the run; the inner loop stops at Count - 1.
                    if (vertices[start].Z == z)
                    {
                        end = start;
                        for (; start < vertices.Count - 1; ++start)
                        {
                            if (vertices[start].Z != z)
                                break;
                        }
                        actual = start;
                    }
                    else
                    {
                        // Otherwise the window lies between the last vertex below z and the first
                        // vertex at or above it.
                        end = start - 1;
                        actual = start;
                    }
                    int hasIntersection = 0;
                    SliceTriangleIntersection(unprocessedEdges, end, actual, z, ref hasIntersection);
                    if (hasIntersection == 0)
                        break;
                    unprocessedEdges.Clear();
                    // The set is cleared because the next pass collects edges afresh at the
                    // shifted height, and the returned polygons are built at that final z.
                    z += 0.0001f;
                }
                else
                    break;
            }
            return ReorderEdgesAndCreatePolygons(unprocessedEdges, z);
        }
        
        #endregion // Slice
        // Ax + By + C = 0 Line Equation
        public static int IsPoly64Intersect(List<LongPair> poly)
        {
            // Returns 0 for fewer than 3 points, 1 if any two non-adjacent sides cross, and -1
            // otherwise.
            if (poly.Count < 3)
                return 0;
            
            // count is the last point index, so sides run from i to i + 1, and j starts at i + 2
            // to skip the neighbouring side.
            int count = poly.Count - 1;
            LongPair poly64 = default(LongPair);
            for (int i = 0;i < count; ++i)
            {
                for(int j = i + 2; j < count; ++j)
                {
                    if(IsLineIntersection(poly[i], poly[i + 1], poly[j], poly[j + 1], ref poly64) == 1)
                        return 1;
                }
            }

            // Tests the closing side from the last point back to point 0 against the inner sides,
            // skipping side 0 and side count - 1, which touch it.
            for (int j = 1; j < count-1; ++j)
            {
                
                if(IsLineIntersection(poly[j], poly[j + 1], poly[count], poly[0], ref poly64) == 1)
                    return 1;
            }

            return -1;
        }
        /// <summary>
        /// Builds each segment's line as a1x + b1y + c1 = 0 in float, solves for the crossing
        /// point, and checks it against both segments' X and Y ranges. Returns -1 for parallel or
        /// collinear lines, 0 if the point lies outside either segment, and 1 if it lies on both.
        /// </summary>
        static int IsLineIntersection(LongPair A, LongPair B, LongPair C, LongPair D, ref LongPair intersect)
        {
            float a1 = B.Y -A.Y;
            float b1 = A.X - B.X;
            float c1 = -a1 * A.X - b1 * A.Y;
            float a2 = D.Y - C.Y;
            float b2 = C.X - D.X;
            float c2 = -a2 * C.X - b2 * C.Y;

            // q is the determinant of the two lines; zero means the lines never cross in a single
            // point.
            float q = a2*b1 - a1*b2;
            //Intersection Point
            if(q == 0)
            {
                return -1;
            }
            // The cast to long truncates toward zero, so the range checks that follow use the
            // truncated point.
            intersect.Y = (long)((a1 * c2 - a2 * c1) / q);
            intersect.X = (long)((b2 * c1 - b1 * c2) / q);

            //Point Intersection (Y,X) , check if it belongs in given segment
            if(A.X > B.X)
            {
                // A point exactly on an endpoint counts as inside, so segments touching at an end
                // report 1.
                if(intersect.X < B.X || intersect.X > A.X)
                {
                    return 0;
                }
            }
            else if(intersect.X < A.X || intersect.X > B.X)
            {
                return 0;
            }
            if(A.Y > B.Y)
            {
                if(intersect.Y < B.Y || intersect.Y > A.Y)
                {
                    return 0;
                }
            }
            else if (intersect.Y < A.Y || intersect.Y > B.Y)
            {
                return 0;
            }
            
            if(C.X > D.X)
            {
                if(intersect.X < D.X || intersect.X > C.X)
                {
                    return 0;
                }
            }
            else if (intersect.X < C.X  || intersect.X > D.X)
            {
                return 0;
            }
            if(C.Y > D.Y)
            {
                if(intersect.Y < D.Y || intersect.Y > C.Y)
                {
                    return 0;
                }
            }
            else if (intersect.Y < C.Y || intersect.Y > D.Y)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Interpolates linearly from the lower to the higher endpoint; for example, lower (0,0,0),
        /// higher (10,20,2) and z = 0.5 give (2.5, 5, 0.5). The -1 placeholders are always
        /// overwritten.
        /// </summary>
        private Point3 PointProjection(Edge edge, float z)
        {
            Point3 intersectionPoint = new Point3(-1d, -1d, (double)z);
            Point3 higherPoint;
            Point3 lowerPoint;
            if (edge.vertex0.Z > edge.vertex1.Z)
            {
                higherPoint = edge.vertex0;
                lowerPoint = edge.vertex1;
            }
            else
            {
                higherPoint = edge.vertex1;
                lowerPoint = edge.vertex0;
            }
            double vectorProjX = higherPoint.X - lowerPoint.X;
            double vectorProjY = higherPoint.Y - lowerPoint.Y;
            double vectorProjZ = higherPoint.Z - lowerPoint.Z;
            // A horizontal edge would divide by zero, so the lower endpoint's X and Y are used.
            if (vectorProjZ == 0)
            {
                intersectionPoint.X = lowerPoint.X;
                intersectionPoint.Y = lowerPoint.Y;
            }
            else
            {
                intersectionPoint.X = (lowerPoint.X + (double)(z - lowerPoint.Z) * vectorProjX / vectorProjZ);
                intersectionPoint.Y = (lowerPoint.Y + (double)(z - lowerPoint.Z) * vectorProjY / vectorProjZ);
            }
            return intersectionPoint;
        }

        /// <summary>
        /// For each of the other two edges in eNext's triangle that is still unprocessed, adds its
        /// projection to points and queues it for the walk; the caller removes edges from the set.
        /// </summary>
        private void AddAnotherPointHereFromEdgeIfStartsFromEdge(int eNext, List<Point3> points, LinkedList<int> linkedList, float z, HashSet<int> _unprocessedEdges)
        {
            List<int> edgeIndices = GetEdgeIndices(eNext);
            foreach (int index in edgeIndices)
            {
                if (_unprocessedEdges.Contains(index))
                {
                    Edge edge = new Edge(vertices[_edges[index].GetColumn()], vertices[_edges[index].GetRow()]);
                    points.Add(PointProjection(edge, z));
                    linkedList.AddLast(index);
                }
            }
        }
        
        /// <summary>
        /// Edges are stored three per triangle in consecutive indices, so this returns the two
        /// siblings; for example, edge 7 is slot 1 of triangle 2 and yields 6 and 8.
        /// </summary>
        private List<int> GetEdgeIndices(int eNext)
        {
            int triangleIndex = eNext / 3;
            int edgeIndex = eNext - triangleIndex*3;

            switch(edgeIndex)
            {
                case 0 : {
                    List<int> edgeIndices = new List<int>();
                    edgeIndices.Add(eNext + 1);
                    edgeIndices.Add(eNext + 2);
                    return edgeIndices;
                }
                case 1 : {
                    List<int> edgeIndices = new List<int>();
                    edgeIndices.Add(eNext - 1);
                    edgeIndices.Add(eNext + 1);
                    return edgeIndices;
                }
                default : {
                    List<int> edgeIndices = new List<int>();
                    edgeIndices.Add(eNext - 2);
                    edgeIndices.Add(eNext - 1);
                    return edgeIndices;
                }
            }
        }
        #endregion //private methods
    }
}
