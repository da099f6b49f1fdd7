// Stand-in for the clipping library's clipper in its Clipper2 form (Clipper64), under the name the
// program calls it by: subject, open-subject and clip paths are collected, and Execute hands them
// to the served Clipper2 package.
using System.Collections.Generic;
using Clipper2Lib;
using LongGeometry;
using PolygonSets;

namespace Clipping
{
    // Clipper2's ClipType, named here since the program's own namespace ClipType would take the bare name.
    using ClipType = Clipper2Lib.ClipType;

    public class PathBuilder
    {
        private readonly Paths64 subjects = new Paths64();
        private readonly Paths64 openSubjects = new Paths64();
        private readonly Paths64 clips = new Paths64();
        private bool preserveCollinear;

        public void SetPreserveCollinear(bool value) => preserveCollinear = value;

        public void AddSubject(IEnumerable<LongPair> path) => subjects.Add(ClipperBridge.ToPath(path));

        public void AddSubject(IEnumerable<IEnumerable<LongPair>> paths) => subjects.AddRange(ClipperBridge.ToPaths(paths));

        public void AddOpenSubject(IEnumerable<LongPair> path) => openSubjects.Add(ClipperBridge.ToPath(path));

        public void AddOpenSubject(IEnumerable<IEnumerable<LongPair>> paths) => openSubjects.AddRange(ClipperBridge.ToPaths(paths));

        public void AddClip(IEnumerable<LongPair> path) => clips.Add(ClipperBridge.ToPath(path));

        public void AddClip(IEnumerable<IEnumerable<LongPair>> paths) => clips.AddRange(ClipperBridge.ToPaths(paths));

        public void Add(IEnumerable<IEnumerable<LongPair>> paths) => AddSubject(paths);

        public void AddPath(IEnumerable<LongPair> path) => AddSubject(path);

        public void AddPaths(IEnumerable<IEnumerable<LongPair>> paths) => AddSubject(paths);

        public void AddPolygon(IEnumerable<IEnumerable<LongPair>> paths) => AddSubject(paths);

        public void AddSubjectPaths(IEnumerable<IEnumerable<LongPair>> paths) => AddSubject(paths);

        public void AddOpenPaths(IEnumerable<IEnumerable<LongPair>> paths) => AddOpenSubject(paths);

        public void AddClipPaths(IEnumerable<IEnumerable<LongPair>> paths) => AddClip(paths);

        public void AddClipPaths(IEnumerable<LongPair> path) => AddClip(path);

        public void Clear()
        {
            subjects.Clear();
            openSubjects.Clear();
            clips.Clear();
        }

        /// <summary>
        /// Closed results only; open subject paths are clipped but their pieces are dropped.
        /// </summary>
        public bool Execute(ClipType clipType, PolygonSet solution, FillRule fill = FillRule.EvenOdd)
            => Execute(clipType, solution, null, fill);

        public bool Execute(ClipType clipType, PolygonSet closedSolution, PolygonSet openSolution, FillRule fill = FillRule.EvenOdd)
        {
            Paths64 closed = new Paths64(), open = new Paths64();
            bool done = Run(clipType, fill, closed, open, null);
            ClipperBridge.Fill(closedSolution, closed);
            if (openSolution != null)
                ClipperBridge.Fill(openSolution, open);
            return done;
        }

        /// <summary>
        /// The closed results as a tree of outers and holes; open pieces go in as leaves of the root.
        /// </summary>
        public bool Execute(ClipType clipType, ClipResultTree tree, FillRule fill = FillRule.EvenOdd)
        {
            PolyTree64 result = new PolyTree64();
            Paths64 open = new Paths64();
            bool done = Run(clipType, fill, null, open, result);
            tree.Load(result, open);
            return done;
        }

        public bool ExecuteOpen(ClipType clipType, PolygonSet closedSolution, PolygonSet openSolution, FillRule fill = FillRule.EvenOdd)
            => Execute(clipType, closedSolution, openSolution, fill);

        public bool GenerateXYOffset(ClipType clipType, PolygonSet solution, FillRule fill = FillRule.EvenOdd)
            => Execute(clipType, solution, fill);

        private bool Run(ClipType clipType, FillRule fill, Paths64 closed, Paths64 open, PolyTree64 tree)
        {
            return ClipperBridge.Execute(clipType, subjects, openSubjects, clips, fill, fill, closed, open, tree, preserveCollinear);
        }
    }
}
