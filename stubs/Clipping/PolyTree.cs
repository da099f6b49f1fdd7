// Stand-in for the clipping library's result tree in its Clipper 6 form (PolyTree/PolyNode),
// under the names the program calls: outers hold their holes as children, holes hold the islands
// inside them, open paths hang from the root. Built from the served Clipper2 package's tree.
using System.Collections.Generic;
using Clipper2Lib;
using Clipping;
using LongGeometry;

namespace LegacyClipping
{
    public class PolyNode
    {
        private readonly List<PolyNode> children = new List<PolyNode>();
        private List<LongPair> contour = new List<LongPair>();
        private PolyNode parent;
        private bool open;
        private int index;

        public List<LongPair> GetContour() => contour;

        public List<PolyNode> GetChildren() => children;

        public int ChildCount() => children.Count;

        public PolyNode GetParent() => parent;

        public bool IsOpen() => open;

        /// <summary>
        /// A contour is a hole when an odd number of closed contours lie above it.
        /// </summary>
        public bool IsHole()
        {
            bool hole = true;
            for (PolyNode node = parent; node != null; node = node.parent)
                hole = !hole;
            return hole;
        }

        /// <summary>
        /// The next node in depth-first order, or null after the last.
        /// </summary>
        public PolyNode GetNext()
        {
            if (children.Count > 0)
                return children[0];
            for (PolyNode node = this; node.parent != null; node = node.parent)
                if (node.index + 1 < node.parent.children.Count)
                    return node.parent.children[node.index + 1];
            return null;
        }

        protected PolyNode Add(List<LongPair> points, bool isOpen)
        {
            PolyNode node = new PolyNode { contour = points, parent = this, open = isOpen, index = children.Count };
            children.Add(node);
            return node;
        }

        protected void AddChildren(PolyPathBase source)
        {
            foreach (PolyPath64 child in source)
                Add(ClipperBridge.ToPoints(child.Polygon), false).AddChildren(child);
        }

        protected void ClearChildren() => children.Clear();
    }

    public class PolyTree : PolyNode
    {
        public PolyNode GetFirst() => ChildCount() > 0 ? GetChildren()[0] : null;

        public void Clear() => ClearChildren();

        internal void Load(PolyTree64 tree, Paths64 openPaths)
        {
            Clear();
            AddChildren(tree);
            foreach (Path64 path in openPaths)
                Add(ClipperBridge.ToPoints(path), true);
        }
    }
}
