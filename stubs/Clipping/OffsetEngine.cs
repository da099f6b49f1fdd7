// Stand-in for the clipping library's offsetter in its Clipper 6 form (ClipperOffset), under the
// name the program calls it by: paths are grown or shrunk by the served Clipper2 package.
using System;
using System.Collections.Generic;
using Clipper2Lib;
using Clipping;
using LongGeometry;
using JoinType = JoinKind.JoinKind;

namespace LegacyClipping
{
    public class OffsetEngine
    {
        private readonly List<(Paths64 Paths, JoinType Join)> groups = new List<(Paths64, JoinType)>();

        /// <summary>
        /// As in Clipper 6, a miter limit below 2 counts as 2. An arc tolerance of 0 or less leaves
        /// the precision of round joins to the engine; a positive one is kept within a quarter of
        /// the offset.
        /// </summary>
        public OffsetEngine(double miterLimit = 2.0, double arcTolerance = 0.25)
        {
            MiterLimit = miterLimit;
            ArcTolerance = arcTolerance;
        }

        public double MiterLimit { get; set; }

        public double ArcTolerance { get; set; }

        /// <summary>
        /// The program offsets closed polygons only, the one end type it names.
        /// </summary>
        public void AddPath(IEnumerable<LongPair> path, JoinType joinType, PathFlag endType)
            => groups.Add((new Paths64 { ClipperBridge.ToPath(path) }, joinType));

        public void AddPaths(IEnumerable<IEnumerable<LongPair>> paths, JoinType joinType, PathFlag endType)
            => groups.Add((ClipperBridge.ToPaths(paths), joinType));

        public void Clear() => groups.Clear();

        public void Execute(ref List<List<LongPair>> solution, double delta)
        {
            ClipperOffset offset = new ClipperOffset(Math.Max(MiterLimit, 2.0),
                ArcTolerance > 0 ? Math.Min(ArcTolerance, Math.Abs(delta) * 0.25) : 0.0);
            foreach ((Paths64 paths, JoinType join) in groups)
                offset.AddPaths(paths, join switch
                {
                    JoinType.Square => Clipper2Lib.JoinType.Square,
                    JoinType.Round => Clipper2Lib.JoinType.Round,
                    _ => Clipper2Lib.JoinType.Miter,
                }, EndType.Polygon);
            Paths64 result = new Paths64();
            offset.Execute(delta, result);
            solution ??= new List<List<LongPair>>();
            ClipperBridge.Fill(solution, result);
        }
    }
}
