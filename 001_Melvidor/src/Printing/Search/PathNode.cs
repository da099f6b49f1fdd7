/*
 * Carries search state for one node as plain fields: cost, closed and visited flags, a parent
 * link, two edges and a cursor.
 */
using euArL6FghjIJ915H7GV;
using Kg1y6qX63e1aNNVP2Ld;

namespace Printing.Search
{
    internal class PathNode
    {
        internal int Cost;
        internal bool IsClosed;
        internal bool IsVisited;
        internal PathNode Parent;
        internal PathEdge Left;
        internal PathEdge Right;
        internal PolyNodeCursor Cursor;
    }
}
