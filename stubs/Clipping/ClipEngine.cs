// Stand-in for the clipping library's static helpers in their Clipper2 form (the Clipper class),
// under the names the program calls: each hands the work to the served Clipper2 package.
using System;
using System.Collections.Generic;
using Clipper2Lib;
using LongGeometry;
using PolygonSets;

namespace Clipping
{
    // Clipper2's ClipType, named here since the program's own namespace ClipType would take the bare name.
    using ClipType = Clipper2Lib.ClipType;

    public static class ClipEngine
    {
        // The program's names for these two are the library's the other way round: its callers
        // gather areas with Intersect and test overlaps with Union(a, b).Any().
        public static PolygonSet Intersect(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Union, subject, clip, fill);

        public static PolygonSet Union(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Intersection, subject, clip, fill);

        public static PolygonSet Difference(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Difference, subject, clip, fill);

        /// <summary>
        /// The area covered by exactly one of the two sets.
        /// </summary>
        public static PolygonSet ApplyOperation(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Xor, subject, clip, fill);

        public static PolygonSet Clip(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Intersection, subject, clip, fill);

        public static PolygonSet CombineLayers(PolygonSet subject, PolygonSet clip, FillRule fill) => Run(ClipType.Union, subject, clip, fill);

        /// <summary>
        /// The paths merged with themselves under the fill rule, so that no two results overlap.
        /// </summary>
        public static PolygonSet SimplifyPolygons(PolygonSet paths, FillRule fill) => Run(ClipType.Union, paths, new PolygonSet(0), fill);

        public static PolygonSet Offset<TJoin, TEnd>(PolygonSet paths, double delta, TJoin joinType, TEnd endType, double miterLimit)
            where TJoin : struct, Enum where TEnd : struct, Enum
            => ClipperBridge.ToPolygonSet(Clipper.InflatePaths(ClipperBridge.ToPaths(paths), delta, ToJoinType(joinType), ToEndType(endType), miterLimit));

        public static PolygonSet OffsetPaths<TJoin, TEnd>(PolygonSet paths, double delta, TJoin joinType, TEnd endType, double miterLimit)
            where TJoin : struct, Enum where TEnd : struct, Enum
            => Offset(paths, delta, joinType, endType, miterLimit);

        /// <summary>
        /// Signed area: positive for counter-clockwise paths (y pointing up), negative for clockwise.
        /// </summary>
        public static double Area(IEnumerable<LongPair> path) => Clipper.Area(ClipperBridge.ToPath(path));

        public static bool Orientation(IEnumerable<LongPair> path) => Clipper.IsPositive(ClipperBridge.ToPath(path));

        public static PointInPolygonResult PointInPolygon(LongPair point, IEnumerable<LongPair> polygon)
            => Clipper.PointInPolygon(new Point64(point.First, point.Second), ClipperBridge.ToPath(polygon));

        /// <summary>
        /// The program's join kinds (PlateShape) and end kinds (ShapeKind) are read by member name,
        /// so that this engine does not depend on the files that declare them.
        /// </summary>
        internal static JoinType ToJoinType<TJoin>(TJoin joinType) where TJoin : struct, Enum => joinType.ToString() switch
        {
            "Square" => JoinType.Square,
            "Round" => JoinType.Round,
            "Miter" => JoinType.Miter,
            _ => throw new ArgumentOutOfRangeException(nameof(joinType)),
        };

        internal static EndType ToEndType<TEnd>(TEnd endType) where TEnd : struct, Enum => endType.ToString() switch
        {
            "ClosedPolygon" => EndType.Polygon,
            "ClosedLine" => EndType.Joined,
            "OpenButt" => EndType.Butt,
            "Square" => EndType.Square,
            "Round" => EndType.Round,
            _ => throw new ArgumentOutOfRangeException(nameof(endType)),
        };

        private static PolygonSet Run(ClipType clipType, PolygonSet subject, PolygonSet clip, FillRule fill)
        {
            Paths64 solution = new Paths64();
            ClipperBridge.Execute(clipType, ClipperBridge.ToPaths(subject), new Paths64(), ClipperBridge.ToPaths(clip), fill, fill, solution, null, null);
            return ClipperBridge.ToPolygonSet(solution);
        }
    }
}
