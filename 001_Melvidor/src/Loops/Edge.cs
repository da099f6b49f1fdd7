/*
 * Holds a directed link between two integer node ids with an integer cost, read and written
 * through getter and setter pairs. The constructor assigns all three values through the setters,
 * and ToString joins them with hyphens.
 */
namespace Loops
{
    internal class Edge
    {

        private int startNode;
        private int endNode;
        private int cost;

        internal int GetStartNode()
        {
            return startNode;
        }

        internal void SetStartNode(int a)
        {
            startNode = a;
        }

        internal int GetEndNode()
        {
            return endNode;
        }

        internal void SetEndNode(int a)
        {
            endNode = a;
        }

        internal int GetCost()
        {
            return cost;
        }

        internal void SetCost(int a)
        {
            cost = a;
        }

        internal Edge(int a, int b, int c)
        {
            this.SetStartNode(a);
            this.SetEndNode(b);
            this.SetCost(c);
        }

        public override string ToString()
        {
            // For an edge from 3 to 7 with cost 2 this yields "3-7-2".
            return $@"{GetStartNode()}-{GetEndNode()}-{GetCost()}";
        }

    }
}
