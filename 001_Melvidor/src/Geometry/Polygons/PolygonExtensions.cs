/*
 * Runs boolean clipping and offsetting on polygon sets. Pairwise operations forward to ClipEngine.
 * The many-input union and xor give a PathBuilder the first set as subject and every other set as
 * a clip, then execute with NonZero fill. Offsets go through SupportBuilder after a zero-offset
 * shortcut. The segment, area-filter and corner-smoothing methods are built from these offsets,
 * clips and the polygon split and area helpers.
 */
using PolygonPaths;
using Clipping;
using FillRule = Clipper2Lib.FillRule;
using PolygonSets;
using System;
using System.Linq;
using System.Numerics;
using Printing.Plates;

namespace Geometry.Polygons
{
    public static class PolygonExtensions
    {
        public static PolygonSet Intersect(this PolygonSet a, PolygonSet b, FillRule c = FillRule.NonZero) =>
            ClipEngine.Intersect(a, b, c);

        /// <summary>
        /// With no other sets, the result is the union of a alone under NonZero fill.
        /// </summary>
        public static PolygonSet UnionAll(this PolygonSet a, params PolygonSet[] other)
        {
            var result = new PolygonSet();
            var clpr = new PathBuilder();

            clpr.AddSubject(a);
            foreach (var cp in other)
                clpr.AddClip(cp);

            clpr.Execute(
                Clipper2Lib.ClipType.Union,
                result,
                FillRule.NonZero);

            return result;
        }


        public static PolygonSet Union(this PolygonSet a, PolygonSet b, FillRule c = FillRule.NonZero) =>
            ClipEngine.Union(a, b, c);

        public static PolygonSet Difference(this PolygonSet a, PolygonSet b, FillRule c = FillRule.NonZero) =>
            ClipEngine.Difference(a, b, c);

        public static PolygonSet SymmetricDifferenceAll(this PolygonSet a, params PolygonSet[] other)
        {
            var result = new PolygonSet();

            // An empty subject returns an empty set without clipping, even when the other sets
            // hold shapes.
            if (!a.Any())
                return result;

            var clpr = new PathBuilder();

            clpr.AddSubject(a);
            foreach (var cp in other)
                clpr.AddClip(cp);

            clpr.Execute(
                Clipper2Lib.ClipType.Xor,
                result,
                FillRule.NonZero);

            return result;
        }


        public static PolygonSet ApplyOperation(this PolygonSet a, PolygonSet b, FillRule c) =>
            ClipEngine.ApplyOperation(a, b, c);

        /// <summary>
        /// Offsets closed polygons by b with corner style c, so a negative b shrinks them.
        /// </summary>
        public static PolygonSet Buffer(
            this PolygonSet a,
            double b,
            PlateShape c = PlateShape.Miter)
        {
            var result = new PolygonSet();

            if (a == null || !a.Any())
                return result;

            // Offsets within 0.0001 of zero skip the builder and return the input converted to
            // paths; for example, b = 0.00005 gives the shape back unchanged.
            if (Math.Abs(b) <= 0.0001)
                return PolygonGeometry.PolygonExtensions.ToPaths(a);

            var cpo = new SupportBuilder(2.5, 0.0, false, false);

            cpo.AddPaths(a, c, ShapeKinds.ShapeKind.ClosedPolygon);
            return cpo.Execute(b);
        }

        public static PolygonSet BufferRound(this PolygonSet a, double b, double c)
        {
            if (!a.Any())
                return new PolygonSet(a.Count);

            // Only an exact zero passes the input through here, unlike the 0.0001 tolerance in
            // Buffer.
            if (b == 0)
                return PolygonGeometry.PolygonExtensions.ToPaths(a);

            var cpo = new SupportBuilder(2.0, c, false, false);

            cpo.AddPaths(a, Printing.Plates.PlateShape.Round, ShapeKinds.ShapeKind.ClosedPolygon);
            return cpo.Execute(b);
        }

        /// <summary>
        /// Offsets one ring with round corners, and c is passed as the builder's second argument.
        /// </summary>
        public static PolygonSet BufferRing(this Polygon2 a, double b, double c)
        {
            if (!a.Any())
                return new PolygonSet(a.Count);

            if (b == 0)
            {
                return new PolygonSet()
                {
                    PolygonGeometry.PolygonExtensions.ToPath(a)
                };
            }

            var cpo = new SupportBuilder(2.0, c, false, false);

            cpo.AddPath(a, Printing.Plates.PlateShape.Round, ShapeKinds.ShapeKind.ClosedPolygon);
            return cpo.Execute(b);
        }

        public static PolygonSet BufferRingWithStyle(
            this Polygon2 a,
            double b,
            PlateShape c = PlateShape.Miter)
        {
            if (b == 0)
            {
                return new PolygonSet()
                {
                    PolygonGeometry.PolygonExtensions.ToPath(a)
                };
            }

            var cpo = new SupportBuilder(0.0, 0.0, false, false);
            cpo.AddPath(a, c, ShapeKinds.ShapeKind.ClosedPolygon);
            return cpo.Execute(b);
        }

        /// <summary>
        /// Splits the set into polygons, taking each polygon's first ring as its outer edge and the
        /// rest as holes. The outer ring grows by b and each hole shrinks by c or b according to
        /// its area.
        /// </summary>
        public static PolygonSet BufferSegments(
            this PolygonSet a,
            double b,
            double c,
            double d,
            PlateShape e = PlateShape.Miter)
        {
            var clpr = new PathBuilder();

            foreach (var cp in PolygonGeometry.PolygonExtensions.SplitIntoPolygons(a))
            {
                var a1 = cp.First().BufferRingWithStyle(b, e);

                var colinner = new PolygonSet();
                var colcenter = new PolygonSet();

                // Holes with absolute area below d shrink by c and larger ones shrink by b; for
                // example, with d = 50 a hole of area 30 uses c and one of area 80 uses b. When d
                // <= 0, every hole uses c.
                if (d > 0)
                {
                    foreach (var a2 in cp.Skip(1))
                    {
                        if ((d > 0 ? Math.Abs(PolygonGeometry.PolygonExtensions.Area(a2)) : 0.0) < d)
                            colinner.Add(a2);
                        else
                            colcenter.Add(a2);
                    }
                }
                else
                    colinner = PolygonGeometry.PolygonExtensions.ToPaths(cp.Skip(1));

                var a3 = colinner.Buffer(-c, e);
                var a4 = colcenter.Buffer(-b, e);

                // Subjects and clips from all polygons accumulate in one builder, so a single xor
                // combines them.
                clpr.AddSubject(a1);
                clpr.AddClip(a3);
                clpr.AddClip(a4);
            }

            var bvc = new PolygonSet();

            clpr.Execute(
                Clipper2Lib.ClipType.Xor,
                bvc,
                FillRule.NonZero);

            return bvc;
        }



        public static PolygonSet RemoveSmallAreas(this PolygonSet a, double minimalArea)
        {
            var paths = PolygonGeometry.PolygonExtensions.SplitIntoPolygons(a);

            // Whole polygon groups, holes included, are dropped when their absolute area is below
            // minimalArea; for example, with minimalArea 10 a group of area 4 is removed.
            paths.RemoveAll(cp => Math.Abs(PolygonGeometry.PolygonExtensions.Area(cp)) < minimalArea);

            // The surviving groups are flattened back into one set of rings.
            return PolygonGeometry.PolygonExtensions.ToPaths(paths.SelectMany(cp => cp));
        }

        public static PolygonSet SmoothCorners(this PolygonSet a, double b)
        {
            // For example, b = 2 gives c = 10,000,000.
            var c = (b / 2f) * 10000000;

            // Shrinking by c, growing by 2c, then shrinking by c gives a total offset of zero.
            // Parts thinner than 2c vanish in the first shrink and are not restored.
            return a
                .Buffer(-c, PlateShape.Miter)
                .Buffer(2 * c, PlateShape.Miter)
                .Buffer(-c, PlateShape.Miter);
        }
    }
}
