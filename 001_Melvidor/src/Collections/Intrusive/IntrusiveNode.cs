using Printing.Planning;

namespace Collections.Intrusive.Nodes
{
    /// <summary>
    /// Node that carries its own links; the list that holds it (an IPrintPlanner) does the
    /// linking, so a node can unlink itself or place another node before itself.
    /// </summary>
    public class IntrusiveNode
    {
        public IntrusiveNode Next;

        public IntrusiveNode Previous;

        internal IPrintPlanner list;

        public void Remove()
        {
            list.RemovePlan(this);
        }

        public void InsertBefore(IntrusiveNode node)
        {
            list.ScheduleBefore(node, this);
        }
    }
}
