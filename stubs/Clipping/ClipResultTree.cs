// Stand-in for the clipping library's result tree in its Clipper2 form (PolyTree64/PolyPath64),
// under the names the program calls: each Contour holds one closed path, its holes and islands
// are its children. Built from the tree the served Clipper2 package returns.
using System.Collections;
using System.Collections.Generic;
using Clipper2Lib;
using PolygonPaths;

namespace Clipping
{
    public class Contour : IEnumerable<Contour>
    {
        private readonly List<Contour> children = new List<Contour>();
        private Polygon2 polygon = new Polygon2();
        private bool hole;

        public Polygon2 GetPolygon() => polygon;

        public bool IsHole() => hole;

        public int ChildCount() => children.Count;

        public IEnumerator<Contour> GetEnumerator() => children.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        protected void Clear() => children.Clear();

        protected void AddChildren(PolyPathBase source)
        {
            foreach (PolyPath64 child in source)
            {
                Contour node = new Contour { polygon = ClipperBridge.ToPolygon(child.Polygon), hole = child.IsHole };
                node.AddChildren(child);
                children.Add(node);
            }
        }

        protected void AddOpen(Path64 path) => children.Add(new Contour { polygon = ClipperBridge.ToPolygon(path) });

        protected int CountAll()
        {
            int count = children.Count;
            foreach (Contour child in children)
                count += child.CountAll();
            return count;
        }
    }

    public class ClipResultTree : Contour
    {
        /// <summary>
        /// Every contour in the tree, at any depth; the root itself is not one.
        /// </summary>
        public int CountNodes() => CountAll();

        internal void Load(PolyTree64 tree, Paths64 openPaths)
        {
            Clear();
            AddChildren(tree);
            foreach (Path64 path in openPaths)
                AddOpen(path);
        }
    }
}
