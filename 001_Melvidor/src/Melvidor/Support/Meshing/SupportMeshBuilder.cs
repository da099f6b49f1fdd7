/*
 * Collects the triangles of one support region and reduces them to an outline. Each added triangle
 * is stored, its area is summed and its three edges are toggled in EdgeSet, so edges shared by two
 * triangles cancel and edges used an odd number of times remain. StitchOutlines then walks those
 * edges end to end and replaces neighbouring edges that MergeEdges finds in line with a single
 * longer edge.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;

namespace Melvidor.Support.Meshing
{
    internal partial class SupportMeshBuilder
    {
        /// <summary>
        /// Holds edges used an odd number of times by the added triangles; StitchOutlines rewrites
        /// its contents in place.
        /// </summary>
        internal readonly HashSet<EdgeKey> EdgeSet;

        internal double TotalArea;

        public SupportMeshBuilder()
        {
            EdgeSet = new HashSet<EdgeKey>();
            Grosss = new List<ModelTriangle>();
        }

        /// <summary>
        /// Adds new triangle to grosses hashset and checkes whether an edge (defined by three points) is present in the hashset
        /// (if so, the edge is removed, else the edge is added to the hashset)
        /// </summary>
        internal void AddTriangle(Point3 pointA, Point3 pointB, Point3 pointC, double area)
        {
            // The area is taken from the caller and summed as given; it is not computed from the
            // points.
            Grosss.Add(new ModelTriangle(new Point3[] { pointA, pointB, pointC }, false));

            AddGrossEdge(new EdgeKey(pointA, pointB));
            AddGrossEdge(new EdgeKey(pointA, pointC));
            AddGrossEdge(new EdgeKey(pointB, pointC));

            TotalArea += area;
        }

        /// <summary>
        /// Adds edge to grosses hashset
        /// </summary>
        private void AddGrossEdge(EdgeKey edge)
        {
            // A second occurrence of an equal EdgeKey removes it, e.g. two triangles sharing edge
            // A-B first add it and then remove it.
            if (EdgeSet.Contains(edge))
            {
                EdgeSet.Remove(edge);
            }
            else
            {
                EdgeSet.Add(edge);
            }
        }

        internal void StitchOutlines()
        {
            // With three or fewer edges, nothing is stitched.
            if(EdgeSet.Count > 3)
            {
                // Maps each endpoint to the edges touching it; Setup is called before Point1 and
                // Point2 are read.
                Dictionary<Point3, List<EdgeKey>> edgeList = new Dictionary<Point3, List<EdgeKey>>();
                foreach (EdgeKey edge in EdgeSet)
                {
                    edge.Setup();
                    AddToEdgeList(edgeList, edge.Point1, edge);
                    AddToEdgeList(edgeList, edge.Point2, edge);
                }

                // The walk starts at an arbitrary edge and heads toward its Point2. Each step
                // unlinks the previous edge from the map so it is not taken again, then takes any
                // remaining edge at nextVertex, stopping when none is left.
                EdgeKey prevEdge = EdgeSet.First();
                EdgeKey startEdge = prevEdge;
                Point3 nextVertex;
                nextVertex = prevEdge.Point2;
                EdgeKey currEdge;
                do
                {
                    edgeList[prevEdge.Point1].Remove(prevEdge);
                    edgeList[prevEdge.Point2].Remove(prevEdge);
                    currEdge = edgeList[nextVertex].FirstOrDefault();
                    if (currEdge != null)
                    {
                        // Edges that are in line are replaced in EdgeSet by one edge spanning
                        // their outer endpoints, and startEdge follows the replacement so the
                        // closing merge below still finds it. The merged edge is never added to
                        // the map, so later Remove calls on it find nothing.
                        EdgeKey mergedEdge = MergeEdges(prevEdge, currEdge);
                        if(mergedEdge != null)
                        {
                            mergedEdge.Setup();
                            edgeList[currEdge.Point1].Remove(currEdge);
                            edgeList[currEdge.Point2].Remove(currEdge);

                            EdgeSet.Remove(prevEdge);
                            EdgeSet.Remove(currEdge);

                            EdgeSet.Add(mergedEdge);
                            if (startEdge == prevEdge)
                            {
                                startEdge = mergedEdge;
                            }
                            prevEdge = mergedEdge;
                        }
                        else
                        {
                            prevEdge = currEdge;
                        }

                        // Continues from curr's far end, e.g. curr A-B entered at A continues from
                        // B.
                        nextVertex = nextVertex == currEdge.Point1 ? currEdge.Point2 : currEdge.Point1;
                    }
                }while(currEdge != null);

                // If the walk did not end on the start edge, the last edge and the start edge meet
                // where the loop closes, so they are tried as a merge too.
                if (!prevEdge.Equals(startEdge))
                {
                    EdgeKey mergedEdge = MergeEdges(prevEdge, startEdge);
                    if (mergedEdge != null)
                    {
                        EdgeSet.Remove(prevEdge);
                        EdgeSet.Remove(startEdge);
                        EdgeSet.Add(mergedEdge);
                    }
                }
            }
        }

        private void AddToEdgeList(Dictionary<Point3, List<EdgeKey>> edges,Point3 point, EdgeKey edge)
        {
            if (edges.ContainsKey(point))
            {
                edges[point].Add(edge);
            }
            else
            {
                edges.Add(point, new List<EdgeKey> { edge });
            }
        }

        /// <summary>
        /// Returns the edge over the two unshared endpoints when the edges share an endpoint and
        /// their EdgeParams match, directly or negated, within 0.03 by Equals3; for example, A-B
        /// and B-C give A-C. Otherwise it returns null.
        /// </summary>
        private EdgeKey MergeEdges(EdgeKey edge1, EdgeKey edge2)
        {
            var ep1 = edge1.EdgeParams();
            var ep2 = edge2.EdgeParams();

            if (ep1.Equals3(ep2, 0.03) || ep1.Equals3(-ep2, 0.03))
            {
                if (edge1.Point1 == edge2.Point1)
                {
                    return new EdgeKey(edge1.Point2, edge2.Point2);
                }
                if (edge1.Point2 == edge2.Point2)
                {
                    return new EdgeKey(edge1.Point1, edge2.Point1);
                }
                if (edge1.Point1 == edge2.Point2)
                {
                    return new EdgeKey(edge1.Point2, edge2.Point1);
                }
                if (edge1.Point2 == edge2.Point1)
                {
                    return new EdgeKey(edge1.Point1, edge2.Point2);
                }
            }

            return null;
        }
    }
}
