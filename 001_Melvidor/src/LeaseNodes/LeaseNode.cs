/*
 * Keeps nodes in intrusive doubly linked lists, where each node carries its own Next, Previous and
 * Owner links and the list tracks only Count and a Head reference. Lease is a list that can be
 * closed to refuse further insertions. LeaseExchanger either closes the lease two nodes share or
 * moves every node of one lease into the other and closes the emptied one. Moving repeatedly
 * removes an end node from its list and inserts it beside the last node moved. The remaining
 * classes are PricedItem kinds that differ in when IsSatisfied returns true, plus a plain Cluster
 * record.
 */
using System;
using System.Collections.Generic;

namespace LeaseNodes
{
    class LeaseNode : IntrusiveNodes.IntrusiveNode<LeaseNode>
    {
        public readonly Geometry.Sweep.SweepEvent Range;

        public LeaseNode(Geometry.Sweep.SweepEvent vertex1)
        {
            Range = vertex1;
        }

        /// <summary>
        /// Casts Owner to Lease, so a node in no list yields null and a plain IntrusiveList owner
        /// throws InvalidCastException; the two methods below need a non-null lease.
        /// </summary>
        public Leases.Lease GetLease() { return (Leases.Lease)Owner; }

        /// <summary>
        /// True when the owning lease's Handle is null, which is separate from IsClosed.
        /// </summary>
        public bool IsReleased() { return GetLease().IsResourceReleased(); }

        /// <summary>
        /// Closes the whole owning lease, not just this node, and leaves Handle as it is.
        /// </summary>
        public void Release() { GetLease().Close(); }
    }
}


namespace Leases
{
    /// <summary>
    /// IsClosed only ever goes from false to true, so after Close every InsertAfter on this lease
    /// throws, while Remove still works.
    /// </summary>
    class Lease : IntrusiveCollections.IntrusiveList<LeaseNodes.LeaseNode>
    {
        public Geometry.Segments.Segment Handle;

        public bool IsClosed { get { return isClosed; } private set { isClosed = value; } }
        private bool isClosed;

        public bool IsResourceReleased() { return Handle == null; }

        public override void InsertAfter(IntrusiveNodes.IntrusiveNode<LeaseNodes.LeaseNode> node, IntrusiveNodes.IntrusiveNode<LeaseNodes.LeaseNode> sibling)
        {
            if (IsClosed)
            {
                throw new InvalidOperationException("Cannot add a node to a closed region.");
            }
            base.InsertAfter(node, sibling);
        }

        public void Close()
        {
            this.IsClosed = true;
        }
    }
}


namespace LeaseOperations
{
    class LeaseExchanger
    {
        /// <summary>
        /// Both nodes must be in a list. If they share a lease, it is closed. Otherwise at least
        /// one lease must have a null Handle (neighbor1's is used when both do), its nodes move
        /// into the other lease beside the other node, and the emptied lease is closed.
        /// </summary>
        public static void Exchange(LeaseNodes.LeaseNode neighbor1, LeaseNodes.LeaseNode neighbor2)
        {
            if (neighbor1.Owner == null)
            {
                throw new ArgumentException("Neighbor1 not inserted.");
            }
            if (neighbor2.Owner == null)
            {
                throw new ArgumentException("Neighbor2 not inserted.");
            }

            // Same lease: both nodes must sit at an end and the lease must still hold a Handle,
            // and closing that single lease is all that happens.
            if (neighbor1.Owner == neighbor2.Owner)
            {
                if (!neighbor1.IsAtEnd() || !neighbor2.IsAtEnd())
                {
                    throw new InvalidOperationException("Neighbor1 and Neighbor2 must be connected.");
                }
                if (neighbor1.IsReleased() || neighbor2.IsReleased())
                {
                    throw new InvalidOperationException("Ears must be in different regions.");
                }
                neighbor1.Release();
                return;
            }
            if (!neighbor1.IsReleased() && !neighbor2.IsReleased())
            {
                throw new InvalidOperationException("One of Neighbor1 and Neighbor2 must be an ear or a tip; Is there a concave vertex?");
            }
            if (!neighbor1.IsReleased())
            {
                // The source lease is read before Join because afterwards neighbor2 belongs to
                // neighbor1's lease. Example: A = a1,a2 and B = b1,b2 with neighbor1 = a2 and
                // neighbor2 = b1 gives A = a1,a2,b1,b2, leaves B empty, then closes B.
                var region = neighbor2.GetLease();
                Join(neighbor1, neighbor2);
                region.Close();
                return;


            }

            // Reached when neighbor1's Handle is null, so the roles swap and neighbor1's nodes
            // move into neighbor2's lease.
            var region1 = neighbor1.GetLease();
            Join(neighbor2, neighbor1);
            region1.Close();
        }
        private static void Join(LeaseNodes.LeaseNode neighbor1, LeaseNodes.LeaseNode neighbor2)
        {
            // The receiving lease must be open, or the first insert throws after that node has
            // already left its source list.
            neighbor1.SpliceAfter(neighbor2);
        }

    }

}


namespace IntrusiveCollections
{
    /// <summary>
    /// Count and Head are the only list state, and Head can be any node of the chain, because
    /// inserting before an end node never updates it.
    /// </summary>
    class IntrusiveList<T> where T : IntrusiveNodes.IntrusiveNode<T>
    {

        public int Count { get { return nodeCount; } private set { nodeCount = value; } }
        private int nodeCount;

        public IntrusiveNodes.IntrusiveNode<T> Head { get { return headNode; } private set { headNode = value; } }
        private IntrusiveNodes.IntrusiveNode<T> headNode;

        /// <summary>
        /// sibling must be an end of its chain: the node goes after it when sibling.Next is null,
        /// otherwise before it, so a lone sibling always gets the node appended.
        /// </summary>
        public virtual void InsertAfter(IntrusiveNodes.IntrusiveNode<T> sibling, IntrusiveNodes.IntrusiveNode<T> node)
        {
            if (node.Owner != null)
            {
                throw new InvalidOperationException("Cannot insert the same node twice.");
            }

            if (sibling.Next != null && sibling.Previous != null)
            {
                throw new InvalidOperationException("Malformed doubly-linked list (sibling).");
            }

            node.Owner = this;

            var count = Count;
            Count = count + 1;

            if (sibling.Next == null)
            {
                node.Previous = sibling;
                node.Next = null;
                sibling.Next = node;
                return;
            }
            node.Previous = null;
            node.Next = sibling;
            sibling.Previous = node;
        }

        public void AddAsHead(T node)
        {
            if (node.Owner != null)
            {
                throw new InvalidOperationException("Cannot insert the same node twice.");
            }
            if (Head == null)
            {
                this.Head = node;
                node.Owner = this;
                node.Next = null;
                node.Previous = null;

                var count = Count;
                Count = count + 1;
            }
            else
            {
                throw new InvalidOperationException("Cannot initialize a nodeList more than once.");
            }
        }

        /// <summary>
        /// Detaches an end node and returns the neighbour that becomes the new end, or null once
        /// the list is empty. Example: removing b1 from b1,b2,b3 clears b2.Previous and returns b2.
        /// </summary>
        public IntrusiveNodes.IntrusiveNode<T> Remove(IntrusiveNodes.IntrusiveNode<T> node)
        {
            if (node.Owner != this)
            {
                throw new InvalidOperationException("Cannot remove a node from a list to which it doesn't belong.");
            }
            if (Count <= 0)
            {
                throw new InvalidOperationException("Cannot remove a node from an empty list.");
            }
            if (!node.IsAtEnd())
            {
                throw new InvalidOperationException("Node must be disconnected from its siblings.");
            }
            node.Owner = null;

            IntrusiveNodes.IntrusiveNode<T> sibling = null;
            if (Count == 1)
            {
                Head = null;
            }
            else
            {
                if (Head == node)
                {
                    if (node.Next != null)
                    {
                        Head = node.Next;
                    }
                    else if (node.Previous != null)
                    {
                        Head = node.Previous;
                    }
                    else
                    {
                        throw new InvalidOperationException("Malformed doubly-linked list (node).");
                    }
                }

                if (node.Next != null)
                {
                    node.Next.Previous = null;
                    sibling = node.Next;
                }
                else if (node.Previous != null)
                {
                    node.Previous.Next = null;
                    sibling = node.Previous;
                }
            }

            node.Previous = null;
            node.Next = null;

            var count = Count;
            Count = count - 1;

            return sibling;
        }

        /// <summary>
        /// Walks from Head back to the true first node, then follows Next, stopping after Count
        /// items.
        /// </summary>
        public System.Collections.Generic.IEnumerable<T> Enumerate()
        {
            if (Head != null)
            {
                var travel = (T)Head.FindHead();
                for (int i = 0; travel != null; )
                {
                    yield return travel;
                    i++;
                    if (i == Count)
                    {
                        yield break;
                    }
                    travel = (T)travel.Next;
                }
            }
        }
    }
}



namespace IntrusiveNodes
{
    using System;
    using IntrusiveCollections;
    class IntrusiveNode<T> where T : IntrusiveNode<T>
    {
        public IntrusiveList<T> Owner;

        public IntrusiveNode<T> Next;
        public IntrusiveNode<T> Previous;

        /// <summary>
        /// A node with no neighbours counts as being at an end, so single-node lists accept inserts
        /// and removals.
        /// </summary>
        public bool IsAtEnd() { return Next == null || Previous == null; }

        public void InsertNodeAfter(IntrusiveNode<T> sibling)
        {
            Owner.InsertAfter(this, sibling);
        }

        /// <summary>
        /// Moves every node of neighbor's list, one end node at a time, each placed beside the
        /// previously moved one, and returns the last moved node. Example: this = a2 in a1,a2 and
        /// neighbor = b3 in b1,b2,b3 gives a1,a2,b3,b2,b1.
        /// </summary>
        public IntrusiveNode<T> SpliceAfter(IntrusiveNode<T> neighbor)
        {
            if (Owner == neighbor.Owner)
            {
                return null;
            }

            IntrusiveNode<T> tail = this;
            IntrusiveNode<T> next;
            for (IntrusiveNode<T> head = neighbor; head != null; head = next)
            {
                // Remove must run first because InsertAfter rejects a node that still has an
                // Owner; it returns the next end of the shrinking source list, and null ends the
                // loop.
                next = head.RemoveFromOwner();
                tail.InsertNodeAfter(head);
                tail = head;
            }
            return tail;
        }

        public IntrusiveNode<T> FindHead()
        {
            if (Previous == null)
            {
                return this;
            }

            IntrusiveNode<T> head = this;

            for (; head.Previous != null; head = head.Previous)
            {

            }

            return head;
        }

        public IntrusiveNode<T> RemoveFromOwner() { return Owner.Remove(this); }
    }

}

namespace Segments
{
    class Bridge : Routing.Core.PricedItem
    {
        public readonly Geometry.Sweep.SweepEvent First;
        public readonly Geometry.Sweep.SweepEvent Second;

        /// <summary>
        /// Satisfied as soon as either sweep event is processed.
        /// </summary>
        public override bool IsSatisfied()
        {
            return First.IsProcessed || Second.IsProcessed;
        }

        public Bridge(Geometry.Vectors.Vector2D point, double alpha, Geometry.Sweep.SweepEvent previous, Geometry.Sweep.SweepEvent next)
            : base(point, alpha)
        {
            First = previous;
            Second = next;
        }

        public override string ToString()
        {
            return
            "(" +
            Anchor +
            ", Previous: " +
            (First != null ? First.Point.ToString() : "null") +
            ", Next: " +
            (Second != null ? Second.Point.ToString() : "null") +
            ") " +
            Weight() + "";
        }
    }
}


namespace Clusters
{
    class Cluster
    {
        internal Geometry.Vectors.Vector2D Center;
        internal double Radius;
        internal List<Routing.Core.PricedItem> Members;
    }
}

namespace Sensors
{
    class SensorSample : Routing.Core.PricedItem
    {
        public readonly Routing.Chains.SegmentChain Reading;

        /// <summary>
        /// Satisfied only once the SegmentChain reports itself complete.
        /// </summary>
        public override bool IsSatisfied()
        {
            return Reading.IsComplete();
        }

        public SensorSample(Geometry.Vectors.Vector2D point, double alpha, Routing.Chains.SegmentChain crossingVertex)
            : base(point, alpha)
        {
            Reading = crossingVertex;
        }
    }
}
namespace Samples
{
    class PathSample : Routing.Core.PricedItem
    {
        public readonly List<StateSnapshots.IStateSnapshot> Samples;

        /// <summary>
        /// Always false, so this item is never satisfied.
        /// </summary>
        public override bool IsSatisfied()
        {
            return false;
        }

        public PathSample(Geometry.Vectors.Vector2D point, double alpha, List<StateSnapshots.IStateSnapshot> verticesProcessed)
            : base(point, alpha)
        {
            Samples = verticesProcessed;
        }
    }
}


namespace Probes
{
    class ZoneProbe : Routing.Core.PricedItem
    {
        public readonly Routing.Chains.SegmentChain Probe;


        /// <summary>
        /// Always false, so this item is never satisfied.
        /// </summary>
        public override bool IsSatisfied()
        {
            return false;
        }

        public ZoneProbe(Geometry.Vectors.Vector2D point, double alpha, Routing.Chains.SegmentChain vertex)
            : base(point, alpha)
        {
            Probe = vertex;
        }
    }
}
