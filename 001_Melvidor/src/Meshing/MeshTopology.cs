/*
 * Welds a list of triangles into shared vertices and finds the edges that only one triangle uses,
 * then groups those open edges into chains. Both constructors flatten the triangles into one point
 * per corner, record bounds and call BuildTopology. BuildTopology rounds the points and sorts them
 * so that equal points sit side by side, which gives each corner a welded index in the remap
 * array. From the remap it builds one edge key per corner, pairs equal keys in MatchedEdge and
 * traces the unpaired ones into Loops. It returns the number of unpaired edges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Melvidor.Data;


namespace Meshing
{
    public class MeshTopology
    {
        /// <summary>
        /// Rounded copy of each flattened point in the same order, so index i here and index i of
        /// the vertex array refer to the same corner.
        /// </summary>
        internal List<Point3> UniqueVertices;
        /// <summary>
        /// One key per corner: the edge from that corner to the next corner of its triangle, stored
        /// with the smaller welded index first.
        /// </summary>
        internal Coordinates.GridPoint[] EdgeKeys;
        /// <summary>
        /// Corner indices sorted by edge key, so that equal keys become adjacent.
        /// </summary>
        internal List<int> EdgeOrder;
        /// <summary>
        /// For a paired edge, the corner index of its partner; edges placed into a loop are
        /// overwritten by TraceLoop.
        /// </summary>
        internal int[] MatchedEdge;
        internal List<Point3> WeldedVertices;
        /// <summary>
        /// Maps each loop id, counted from 0, to the corner indices of the open edges in that
        /// chain.
        /// </summary>
        internal Dictionary<int, List<int>> Loops;

        private Point3[] vertices;
        /// <summary>
        /// Ordering of flattened corner positions; BuildTopology sorts it and then sets it to null.
        /// </summary>
        private List<int> indices;
        private int[] remap;
        private double maxX;    // maksymalna wartosc x
        private double maxY;    // maksymalna wartosc y
        private double maxZ;      // maksymalna wartosc z
        private double minX;    // minimalna wartosc x
        private double minY;    // minimalna wartosc y
        private double minZ;      // minimalna wartosc z
        
        public MeshTopology(Model3 model)
        {
            // Produces one point per listed corner, triangle by triangle, so a point shared by
            // several triangles is repeated; for example, two triangles with a common edge give
            // six entries, of which four are distinct.
            Point3[] list = model.Triangles.SelectMany(t => t.Vertices()).Select(i => model.Vertices[i]).ToArray();

            SetVertices(list);
            // Starts as the identity order 0..n-1, which SortIndices reorders later.
            SetIndices(Enumerable.Range(0, GetVertices().Length).ToList());

            var bounds = Point3.GetMinMax(model.Vertices);
            SetMinX(bounds.Max.X);
            SetMinY(bounds.Max.Y);
            SetMinZ(bounds.Max.Z);
            SetMaxX(bounds.Min.X);
            SetMaxY(bounds.Min.Y);
            SetMaxZ(bounds.Min.Z);

            BuildTopology();
        }

        public MeshTopology(List<Point3> vertices, List<TriangleIndices> t)
        {
            Point3[] list = t.SelectMany(t2 => t2.Vertices()).Select(i => vertices[i]).ToArray();

            SetVertices(list);
            SetIndices(Enumerable.Range(0, GetVertices().Length).ToList());

            var bounds = Point3.GetMinMax(vertices);
            SetMinX(bounds.Max.X);
            SetMinY(bounds.Max.Y);
            SetMinZ(bounds.Max.Z);
            SetMaxX(bounds.Min.X);
            SetMaxY(bounds.Min.Y);
            SetMaxZ(bounds.Min.Z);

            BuildTopology();
        }

        [CompilerGenerated]
        public Point3[] GetVertices()
        {
            return this.vertices;
        }

        [CompilerGenerated]
        public void SetVertices(Point3[] a)
        {
            this.vertices = a;
        }

        [CompilerGenerated]
        public List<int> GetIndices()
        {
            return this.indices;
        }

        [CompilerGenerated]
        public void SetIndices(List<int> a)
        {
            this.indices = a;
        }

        [CompilerGenerated]
        public int[] GetRemap()
        {
            return this.remap;
        }

        [CompilerGenerated]
        public void SetRemap(int[] a)
        {
            this.remap = a;
        }

        [CompilerGenerated]
        public double GetMinX()
        {
            return this.maxX;
        }

        [CompilerGenerated]
        public void SetMinX(double a)
        {
            this.maxX = a;
        }

        [CompilerGenerated]
        public double GetMinY()
        {
            return this.maxY;
        }

        [CompilerGenerated]
        public void SetMinY(double a)
        {
            this.maxY = a;
        }

        [CompilerGenerated]
        public double GetMinZ()
        {
            return this.maxZ;
        }

        [CompilerGenerated]
        public void SetMinZ(double a)
        {
            this.maxZ = a;
        }

        [CompilerGenerated]
        public double GetMaxX()
        {
            return this.minX;
        }

        [CompilerGenerated]
        public void SetMaxX(double a)
        {
            this.minX = a;
        }

        [CompilerGenerated]
        public double GetMaxY()
        {
            return this.minY;
        }

        [CompilerGenerated]
        public void SetMaxY(double a)
        {
            this.minY = a;
        }

        [CompilerGenerated]
        public double GetMaxZ()
        {
            return this.minZ;
        }

        [CompilerGenerated]
        public void SetMaxZ(double a)
        {
            this.minZ = a;
        }

        public int BuildTopology()
        {
            // Rounding to 4 decimals lets points that differ only in noise weld together; for
            // example, 1.00004 and 0.99996 both become 1.0.
            UniqueVertices = GetVertices().Select(p => new Point3(Math.Round(p.X, 4), Math.Round(p.Y, 4), Math.Round(p.Z, 4))).ToList();
            WeldedVertices = new List<Point3>();

            Point3 previous, current;
            int offset, first, second, loopId, openCount;
            List<int> openEdges;
            int result;

            // The constructors always set indices, but this branch rebuilds the identity order
            // after an earlier run has cleared it, so BuildTopology can be called again.
            if (GetIndices() == null)
            {
                SetIndices(new List<int>());
                for (int i = 0; i < UniqueVertices.Count; i++) GetIndices().Add(i);
            }
            SortIndices();
            SetRemap(new int[GetIndices().Count]);
            // A sentinel far below normal coordinates, so the first sorted point starts a new
            // welded vertex.
            previous = new Point3(-float.MaxValue, -float.MaxValue, -float.MaxValue);
            foreach (int i in GetIndices())
            {
                current = UniqueVertices[i];
                // Sorting puts equal rounded points next to each other, so comparing each point
                // with the previous one is enough. For example, the sorted points A, A, B give
                // remap values 0, 0, 1.
                if (current != previous)
                {
                    previous = current;
                    WeldedVertices.Add(current);
                }
                GetRemap()[i] = WeldedVertices.Count - 1;
            }
            SetIndices(null);
            

            EdgeKeys = new Coordinates.GridPoint[GetRemap().Length];
            offset = 0;

            // Corners are read in groups of three; any corners left over after the last full group
            // get no key.
            for (int i = 0; i < GetRemap().Length / 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    first = GetRemap()[offset + j];
                    second = GetRemap()[offset + (j + 1) % 3];

                    // Putting the smaller index first makes (5,2) and (2,5) produce the same key
                    // (2,5), so two triangles that share an edge produce equal keys.
                    if (first > second)
                       EdgeKeys[offset + j] = new Coordinates.GridPoint(second, first);
                    else
                       EdgeKeys[offset + j] = new Coordinates.GridPoint(first, second);
                }
                offset += 3;
            }
            EdgeOrder = Enumerable.Range(0, GetRemap().Length).ToList();
            SortEdges();
            MatchedEdge = new int[GetRemap().Length];
            Loops = new Dictionary<int, List<int>>();
            loopId = 0;
            openCount = 0;
            openEdges = new List<int>();
            // Walks through the sorted keys. A key equal to the next one is linked with it in both
            // directions, and the partner is skipped. Otherwise the edge is open. For example, the
            // sorted keys (1,2), (1,2), (1,3) pair the first two and leave (1,3) open. A key that
            // appears three times pairs its first two copies and leaves the third open.
            for (int k = 0; k < this.EdgeOrder.Count; k++)
            {
                int edgeIndex = this.EdgeOrder[k];
                Coordinates.GridPoint edge = this.EdgeKeys[edgeIndex];
                int nextIndex;
                Coordinates.GridPoint nextEdge = null;
                if (k < this.EdgeOrder.Count - 1)
                {
                    nextIndex = this.EdgeOrder[k + 1];
                    nextEdge = this.EdgeKeys[nextIndex];
                }
                else nextIndex = -1;

                // At the last position nextEdge is still null, so the final edge can only be
                // recorded as open.
                if (edge == nextEdge)
                {
                    this.MatchedEdge[edgeIndex] = nextIndex;
                    this.MatchedEdge[nextIndex] = edgeIndex;
                    k++;
                }
                else
                {
                    openEdges.Add(edgeIndex);
                    openCount++;
                }
            }
            // Taken before the loop below empties openEdges.
            result = openEdges.Count;

            // TraceLoop always removes at least its starting edge, because that edge's own Y
            // matches in Check, so the list shrinks on every pass.
            while (openEdges.Count > 0)
            {
                List<int> loop = TraceLoop(loopId, openEdges);
                this.Loops.Add(loopId, loop);
                loopId++;
            }

            return result;
        }

        private void SortIndices()
        {
            // Orders corner positions by the Z, then X, then Y of their rounded points.
            SetIndices(GetIndices().AsParallel().OrderBy(GetZ).ThenBy(GetX).ThenBy(GetY).ToList());
        }
        private void SortEdges()
        {
            this.EdgeOrder.Sort(CompareEdges);
        }
        /// <summary>
        /// Starts from the lowest-numbered open edge and repeatedly takes an edge that touches the
        /// current end point. For example, the open edges (1,2), (2,3) and (1,3) start at end 2.
        /// (1,2) matches by Y and moves the end to 1. (1,3) then moves it to 3, and (2,3) moves it
        /// to 2. Nothing remains, so the chain is complete.
        /// </summary>
        private List<int> TraceLoop(int triangleId, List<int> shell)
        {
            List<int> list = new List<int>();
            int index = 0;
            shell.Sort();
            Coordinates.GridPoint edge = this.EdgeKeys[shell[index]];
            int neighbor = 0;
            while (neighbor != -1)
            {
                neighbor = Check(ref edge, shell);
                if (neighbor != -1)
                {
                    list.Add(neighbor);
                    shell.Remove(neighbor);
                    this.MatchedEdge[neighbor] = triangleId - 100000000;
                }
            }
            return list;
        }

        /// <summary>
        /// Returns the first listed edge that has e.Y at either end and moves e.Y to that edge's
        /// other end. Returns -1 when no listed edge touches e.Y.
        /// </summary>
        private int Check(ref Coordinates.GridPoint e, List<int> list)
        {
            foreach (int index in list)
            {
                if (e.Y == this.EdgeKeys[index].X)
                {
                    e.Y = this.EdgeKeys[index].Y;
                    return index;
                }
                else if (e.Y == this.EdgeKeys[index].Y)
                {
                    e.Y = this.EdgeKeys[index].X;
                    return index;
                }
            }
            return -1;
        }

        private double GetZ(int i)
        {
            return this.UniqueVertices[i].Z;
        }

        private double GetX(int i)
        {
            return this.UniqueVertices[i].X;
        }

        private double GetY(int i)
        {
            return this.UniqueVertices[i].Y;
        }

        /// <summary>
        /// Compares keys by X and then by Y, which makes equal keys adjacent after SortEdges.
        /// </summary>
        private int CompareEdges(int i, int j)
        {
            int i2 = this.EdgeKeys[i].X.CompareTo(this.EdgeKeys[j].X);
            if (i2 != 0)
            {
                return i2;
            }
            return this.EdgeKeys[i].Y.CompareTo(this.EdgeKeys[j].Y);
        }
    }
}
