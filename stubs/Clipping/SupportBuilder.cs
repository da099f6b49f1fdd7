// Stand-in for the clipping library's offsetter in its Clipper2 form (ClipperOffset), under the
// name the program calls it by: paths are grown or shrunk by the served Clipper2 package.
using System;
using System.Collections.Generic;
using Clipper2Lib;
using LongGeometry;
using PolygonSets;

namespace Clipping
{
    public class SupportBuilder
    {
        private readonly ClipperOffset offset;

        public SupportBuilder(double miterLimit = 2.0, double arcTolerance = 0.0, bool preserveCollinear = false, bool reverseSolution = false)
        {
            offset = new ClipperOffset(miterLimit, arcTolerance, preserveCollinear, reverseSolution);
        }

        /// <summary>
        /// joinType is the program's PlateShape (Square, Round, Miter) and endType its ShapeKind
        /// (ClosedPolygon, OpenButt, Square), read by member name.
        /// </summary>
        public void AddPath<TJoin, TEnd>(IEnumerable<LongPair> path, TJoin joinType, TEnd endType)
            where TJoin : struct, Enum where TEnd : struct, Enum
            => offset.AddPath(ClipperBridge.ToPath(path), ClipEngine.ToJoinType(joinType), ClipEngine.ToEndType(endType));

        public void AddPaths<TJoin, TEnd>(IEnumerable<IEnumerable<LongPair>> paths, TJoin joinType, TEnd endType)
            where TJoin : struct, Enum where TEnd : struct, Enum
            => offset.AddPaths(ClipperBridge.ToPaths(paths), ClipEngine.ToJoinType(joinType), ClipEngine.ToEndType(endType));

        /// <summary>
        /// Offsets every path added so far by delta (negative shrinks closed paths).
        /// </summary>
        public PolygonSet Execute(double delta)
        {
            Paths64 solution = new Paths64();
            offset.Execute(delta, solution);
            return ClipperBridge.ToPolygonSet(solution);
        }
    }
}
