/*
 * A mesh edge keyed by its two vertex indices in either order, used in a HashSet to find the edges
 * that only one triangle uses.
 */
namespace MeshGeneration.Internal
{
    internal class UndirectedEdge
    {
        internal UndirectedEdge(int a, int b) { First = a; Second = b; }
        internal readonly int First, Second;

        public override bool Equals(object obj)
        {
            if (!(obj is UndirectedEdge)) return false;
            UndirectedEdge e = (UndirectedEdge)obj;
            return (First == e.First && Second == e.Second) || (First == e.Second && Second == e.First);
        }
        /// <summary>
        /// The sum is symmetric, so (a,b) and (b,a) get the same hash, as Equals requires.
        /// </summary>
        public override int GetHashCode() { return First.GetHashCode() + Second.GetHashCode(); }
    }
}
