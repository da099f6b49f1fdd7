// Stand-in for the clipping library the program calls under its own names (the Clipper 6 API as
// PolygonClipper/PolyTree/OffsetEngine, and the Clipper2 API as PathBuilder/ClipEngine/
// SupportBuilder/ClipResultTree): the conversions between the program's LongPair paths and the
// served Clipper2 package, which does the clipping and offsetting.
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using LongGeometry;

namespace Clipping
{
    // Clipper2's ClipType, named here since the program's own namespace ClipType would take the bare name.
    using ClipType = Clipper2Lib.ClipType;

    internal static class ClipperBridge
    {
        internal static Path64 ToPath(IEnumerable<LongPair> path)
        {
            Path64 result = new Path64();
            if (path != null)
                foreach (LongPair point in path)
                    result.Add(new Point64(point.First, point.Second));
            return result;
        }

        internal static Paths64 ToPaths(IEnumerable<IEnumerable<LongPair>> paths)
        {
            Paths64 result = new Paths64();
            if (paths != null)
                foreach (IEnumerable<LongPair> path in paths)
                    result.Add(ToPath(path));
            return result;
        }

        internal static List<LongPair> ToPoints(Path64 path)
        {
            List<LongPair> result = new List<LongPair>(path.Count);
            foreach (Point64 point in path)
                result.Add(new LongPair(point.X, point.Y));
            return result;
        }

        internal static PolygonPaths.Polygon2 ToPolygon(Path64 path) => new PolygonPaths.Polygon2(ToPoints(path));

        internal static PolygonSets.PolygonSet ToPolygonSet(Paths64 paths)
        {
            PolygonSets.PolygonSet result = new PolygonSets.PolygonSet(paths.Count);
            foreach (Path64 path in paths)
                result.Add(ToPolygon(path));
            return result;
        }

        internal static void Fill(PolygonSets.PolygonSet target, Paths64 paths)
        {
            target.Clear();
            foreach (Path64 path in paths)
                target.Add(ToPolygon(path));
        }

        internal static void Fill(List<List<LongPair>> target, Paths64 paths)
        {
            target.Clear();
            foreach (Path64 path in paths)
                target.Add(ToPoints(path));
        }

        /// <summary>
        /// Runs one boolean operation. Subject and clip may use different fill rules, as Clipper 6
        /// allows: each side is then first resolved on its own (a union under its rule), after which
        /// both are plain non-overlapping areas and the operation runs with non-zero filling.
        /// </summary>
        internal static bool Execute(ClipType clipType, Paths64 subjects, Paths64 openSubjects, Paths64 clips,
            FillRule subjectFill, FillRule clipFill, Paths64 closedSolution, Paths64 openSolution,
            PolyTree64 tree, bool preserveCollinear = false, bool reverseSolution = false)
        {
            FillRule fill = subjectFill;
            if (subjectFill != clipFill)
            {
                subjects = Clipper.Union(subjects, subjectFill);
                clips = Clipper.Union(clips, clipFill);
                fill = FillRule.NonZero;
            }
            Clipper64 clipper = new Clipper64 { PreserveCollinear = preserveCollinear, ReverseSolution = reverseSolution };
            clipper.AddSubject(subjects);
            clipper.AddOpenSubject(openSubjects);
            clipper.AddClip(clips);
            Paths64 open = openSolution ?? new Paths64();
            bool done = tree != null
                ? clipper.Execute(clipType, fill, tree, open)
                : clipper.Execute(clipType, fill, closedSolution, open);
            // Clipper 6 cuts a vertical open edge at its own X; Clipper2 truncates the cut, up to a unit off it.
            HashSet<long> columns = new HashSet<long>(openSubjects.SelectMany(p => p.Skip(1).Where((b, i) => b.X == p[i].X).Select(b => b.X)));
            foreach (Path64 path in open)
                for (int i = 0; i < path.Count; i++)
                {
                    long x = path[i].X;
                    if (!columns.Contains(x) && (columns.Contains(x - 1) || columns.Contains(x + 1)))
                        path[i] = new Point64(columns.Contains(x - 1) ? x - 1 : x + 1, path[i].Y);
                }
            return done;
        }
    }
}
