/*
 * Builds a chain of edges between two endpoint ids, starting from one edge and growing by merging
 * other segments while summing their lengths. TryJoin attaches an open segment whose end meets
 * this start, or whose start meets this end, and marks the chain closed once its start and end
 * coincide. TryCloseCycle splices an already closed segment into this one at the first edge that
 * shares a start node. A closed segment refuses further joins.
 */
using System.Collections.Generic;

namespace MeshRepair.BoundaryChains
{
    using Loops;

    internal class RouteSegment
    {
        private int StartPoint;
        private int endPoint;
        private List<Edge> edges;
        private double length = 0;
        private bool isClosed = false;

        private int GetEndPoint()
        {
            return endPoint;
        }

        private void SetEndPoint(int a)
        {
            endPoint = a;
        }

        internal List<Edge> GetEdges()
        {
            return edges;
        }

        private void SetEdges(List<Edge> a)
        {
            edges = a;
        }

        internal double GetLength()
        {
            return length;
        }

        private void SetLength(double a)
        {
            length = a;
        }

        private bool GetIsClosed()
        {
            return isClosed;
        }

        private void SetIsClosed(bool a)
        {
            isClosed = a;
        }

        /// <summary>
        /// The length c is kept apart from the edge cost d, so GetLength sums the c values passed
        /// in, not the edge costs.
        /// </summary>
        internal RouteSegment(int a, int b, double c, int d)
        {
            StartPoint = a;
            this.SetEndPoint(b);
            this.SetEdges(new List<Edge>()
            {
          new Edge(a,b,d)
            });
            this.SetLength(c);
        }

        internal bool TryJoin(RouteSegment a)
        {
            if (this.GetIsClosed() ||
                a.GetIsClosed())
            {
                return false;
            }

            // The start match is tested first and wins, so a 5→8 segment joined with 2→5 prepends
            // the edges and becomes 2→8.
            if (StartPoint == a.GetEndPoint())
            {
                StartPoint = a.StartPoint;
                this.GetEdges().InsertRange(0, a.GetEdges());
                this.SetLength(this.GetLength() + a.GetLength());
                this.UpdateClosed();
                return true;
            }

            // Otherwise a's edges are appended, moving this end point to a's end.
            if (this.GetEndPoint() == a.StartPoint)
            {
                this.SetEndPoint(a.GetEndPoint());
                this.GetEdges().AddRange(a.GetEdges());
                this.SetLength(this.GetLength() + a.GetLength());
                this.UpdateClosed();
                return true;
            }

            return false;
        }

        internal bool TryCloseCycle(RouteSegment a)
        {
            // Only a closed cycle can be spliced.
            if (!a.GetIsClosed())
            {
                return false;
            }

            for (int j = 0; j < a.GetEdges().Count; j++)
            {
                var otherEdge = a.GetEdges()[j];
                var index = this.GetEdges().FindIndex(e => e.GetStartNode() == otherEdge.GetStartNode());
                if (index > -1)
                {
                    // Rotates the cycle to begin at the matched edge: edges e0,e1,e2 matched at
                    // j=1 become e1,e2,e0, inserted before this segment's edge with the same start
                    // node.
                    var newList = a.GetEdges().GetRange(j, a.GetEdges().Count - j);
                    newList.AddRange(a.GetEdges().GetRange(0, j));
                    this.GetEdges().InsertRange(index, newList);
                    this.SetLength(this.GetLength() + a.GetLength());
                    return true;
                }
            }

            return false;
        }

        private void UpdateClosed()
        {
            if (StartPoint == this.GetEndPoint())
            {
                this.SetIsClosed(true);
            }
        }

        public override string ToString()
        {
            // Shows edge count and closed flag, for example "3/False".
            return 
                $@"{GetEdges().Count}/{GetIsClosed()}";
        }

    }

}
