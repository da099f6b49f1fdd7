// Stand-in for the clipping library's clipper in its Clipper 6 form (Clipper), under the name the
// program calls it by: paths are collected as subject or clip, closed or open, and Execute hands
// them to the served Clipper2 package with Clipper 6's rules (separate subject and clip filling,
// closed results only unless a PolyTree is asked for).
using System.Collections.Generic;
using Clipper2Lib;
using Clipping;
using LongGeometry;
using ClipOperation = ClipKind.ClipOperation;
using ClipFillType = FillKind.ClipFillType;
using PolyType = PolyKind.PolyType;

namespace LegacyClipping
{
    public class PolygonClipper
    {
        private readonly Paths64 subjects = new Paths64();
        private readonly Paths64 openSubjects = new Paths64();
        private readonly Paths64 clips = new Paths64();
        private readonly bool reverseSolution;
        private readonly bool preserveCollinear;

        /// <summary>
        /// Options as in Clipper 6: 1 reverses the solution's orientation, 4 keeps collinear points.
        /// </summary>
        public PolygonClipper(int initOptions = 0)
        {
            reverseSolution = (initOptions & 1) != 0;
            preserveCollinear = (initOptions & 4) != 0;
        }

        /// <summary>
        /// Open paths are taken as subjects only; an open clip, or a path with too few points, is
        /// refused with false.
        /// </summary>
        public bool AddPath(IEnumerable<LongPair> path, PolyType polyType, bool closed)
        {
            Path64 points = ClipperBridge.ToPath(path);
            if (!closed && polyType == PolyType.Clip || points.Count < (closed ? 3 : 2))
                return false;
            (!closed ? openSubjects : polyType == PolyType.Subject ? subjects : clips).Add(points);
            return true;
        }

        public bool AddPaths(IEnumerable<IEnumerable<LongPair>> paths, PolyType polyType, bool closed)
        {
            bool added = false;
            if (paths != null)
                foreach (IEnumerable<LongPair> path in paths)
                    added |= AddPath(path, polyType, closed);
            return added;
        }

        public void Clear()
        {
            subjects.Clear();
            openSubjects.Clear();
            clips.Clear();
        }

        public bool Execute(ClipOperation clipType, List<List<LongPair>> solution, ClipFillType fillType = ClipFillType.EvenOdd)
            => Execute(clipType, solution, fillType, fillType);

        public bool Execute(ClipOperation clipType, List<List<LongPair>> solution, ClipFillType subjectFill, ClipFillType clipFill)
        {
            Paths64 closed = new Paths64();
            bool done = Run(clipType, subjectFill, clipFill, closed, null);
            ClipperBridge.Fill(solution, closed);
            return done;
        }

        public bool Execute(ClipOperation clipType, PolyTree tree, ClipFillType fillType = ClipFillType.EvenOdd)
            => Execute(clipType, tree, fillType, fillType);

        public bool Execute(ClipOperation clipType, PolyTree tree, ClipFillType subjectFill, ClipFillType clipFill)
        {
            PolyTree64 result = new PolyTree64();
            Paths64 open = new Paths64();
            bool done = Run(clipType, subjectFill, clipFill, open, result);
            tree.Load(result, open);
            return done;
        }

        private bool Run(ClipOperation clipType, ClipFillType subjectFill, ClipFillType clipFill, Paths64 output, PolyTree64 tree)
        {
            Clipper2Lib.ClipType type = clipType switch
            {
                ClipOperation.Intersection => Clipper2Lib.ClipType.Intersection,
                ClipOperation.Union => Clipper2Lib.ClipType.Union,
                ClipOperation.Difference => Clipper2Lib.ClipType.Difference,
                _ => Clipper2Lib.ClipType.Xor,
            };
            return tree != null
                ? ClipperBridge.Execute(type, subjects, openSubjects, clips, (FillRule)subjectFill, (FillRule)clipFill, null, output, tree, preserveCollinear, reverseSolution)
                : ClipperBridge.Execute(type, subjects, openSubjects, clips, (FillRule)subjectFill, (FillRule)clipFill, output, null, null, preserveCollinear, reverseSolution);
        }

        /// <summary>
        /// True for counter-clockwise paths (y pointing up), which have a positive area.
        /// </summary>
        public static bool Orientation(IEnumerable<LongPair> path) => Clipper.IsPositive(ClipperBridge.ToPath(path));

        public static double Area(IEnumerable<LongPair> path) => Clipper.Area(ClipperBridge.ToPath(path));

        /// <summary>
        /// Removes from each polygon the points closer than distance to a neighbour or to the line
        /// through their neighbours, and the points where the outline doubles back on itself.
        /// </summary>
        public static List<List<LongPair>> CleanPolygons(IEnumerable<IEnumerable<LongPair>> polygons, double distance = 1.415)
        {
            List<List<LongPair>> result = new List<List<LongPair>>();
            foreach (IEnumerable<LongPair> polygon in polygons)
                result.Add(ClipperBridge.ToPoints(Clipper.SimplifyPath(ClipperBridge.ToPath(polygon), distance / 2)));
            return result;
        }

        /// <summary>
        /// The polygons merged with themselves under the fill rule, so that no two results overlap.
        /// </summary>
        public static List<List<LongPair>> SimplifyPolygons(IEnumerable<IEnumerable<LongPair>> polygons, ClipFillType fillType = ClipFillType.EvenOdd)
        {
            List<List<LongPair>> result = new List<List<LongPair>>();
            ClipperBridge.Fill(result, Clipper.Union(ClipperBridge.ToPaths(polygons), (FillRule)fillType));
            return result;
        }

        /// <summary>
        /// Every closed contour of the tree, outers and holes alike; open paths are left out.
        /// </summary>
        public static List<List<LongPair>> PolyTreeToPaths(PolyTree tree)
        {
            List<List<LongPair>> result = new List<List<LongPair>>();
            for (PolyNode node = tree.GetFirst(); node != null; node = node.GetNext())
                if (!node.IsOpen())
                    result.Add(node.GetContour());
            return result;
        }

        /// <summary>
        /// The node's contour followed by those of all nodes below it.
        /// </summary>
        public static List<List<LongPair>> NodeToPaths(PolyNode node)
        {
            List<List<LongPair>> result = new List<List<LongPair>> { node.GetContour() };
            foreach (PolyNode child in node.GetChildren())
                result.AddRange(NodeToPaths(child));
            return result;
        }
    }
}
