/*
 * Maps a numeric infill choice to a pattern object, and defines the base class those patterns
 * share. Callers get a pattern, call Initialize with two corner points, then call GetPaths for
 * each layer. The base Initialize stores the corners as a rectangular boundary and builds the even
 * and odd path sets once. Subclasses that override Initialize or GetPaths compute their paths per
 * layer instead. ProcessPaths is the shared step that alternates line direction, rotates and
 * shifts the lines, then clips them to the boundary.
 */
using Clipping;
using System.Runtime.CompilerServices;
using App.Slicing.Session;
using ContourSlicing;
using PolygonPaths;
using EmptyInfillPatterns;
using Infill.Base;
using Infill.Grid;
using Infill.Rotated;
using InfillPatterns;
using LongGeometry;
using PolygonSets;
using TriangularInfillPatterns;

#nullable disable
namespace Infill.Factory
{
    public static class InfillFactory
    {
        /// <summary>
        /// Choice 0 returns null rather than a pattern, while choice 3 returns an EmptyInfill
        /// object. Any value outside 0 to 7 throws SwitchExpressionException carrying that value.
        /// </summary>
        public static InfillPatternBase CreatePattern(ISlicingSession session, int choice, int angle = 0)
        {
            switch (choice)
            {
                case 0:
                    return null;
                case 1:
                    return new TriangularInfill(session);
                case 2:
                    return new HoneycombInfillPatterns.HoneycombInfill(session);
                case 3:
                    return new EmptyInfill();
                case 4:
                    return new GridInfill(session);
                case 5:
                    return new Infill.Honeycomb.HoneycombInfill(session);
                case 6:
                    return new HoneycombFillPattern(session);
                case 7:
                    return new RotatedOffsetInfill(session);
                default:
                    throw new SwitchExpressionException(choice);
            }
        }
    }
}

namespace Infill.Base
{
    public abstract class InfillPatternBase
    {
        protected PolygonSet EvenPaths;
        protected PolygonSet OddPaths;
        public Polygon2 Boundary;
        protected double SinRotation;
        protected double CosRotation;
        protected double SpanX;
        protected double SpanY;
        protected double LineSpacing;
        protected LongPair StartPoint;
        protected LongPair EndPoint;

        /// <summary>
        /// SetCorners must run first because the Create methods can reach ProcessPaths, which clips
        /// against Boundary.
        /// </summary>
        public virtual void Initialize(LongPair b0, LongPair p)
        {
            SetCorners(b0, p);
            EvenPaths = CreateEvenPaths();
            OddPaths = CreateOddPaths();
        }

        protected void SetCorners(LongPair a, LongPair b)
        {
            StartPoint = a;
            EndPoint = b;
            this.Boundary = new Polygon2(0)
            {
                new LongPair(a.First, a.Second),
                new LongPair(a.First, b.Second),
                new LongPair(b.First, b.Second),
                new LongPair(b.First, a.Second)
            };
        }

        protected virtual PolygonSet ProcessPaths(PolygonSet ps)
        {
            PolygonSet rotatedPaths = new PolygonSet(0);
            PolygonSet clippedPaths;
            // Reverses paths 0, 2, 4 and so on in place, so neighbouring lines run in opposite
            // directions. The caller's set is changed.
            for (int index = 0; index < ps.Count; ++index)
            {
                if (index % 2 == 0)
                    ps[index].Reverse(0, ps[index].Count);
            }
            for (int pathIndex = 0; pathIndex < ps.Count; ++pathIndex)
            {
                rotatedPaths.Add(new Polygon2(0));
                // Rotates each point by the stored angle, then shifts it by +0.45 SpanX in x and
                // -0.45 SpanY in y. At 90 degrees (sine 1, cosine about 0) a point (x, y) maps to
                // about (-y + 0.45 SpanX, x - 0.45 SpanY).
                for (int pointIndex = 0; pointIndex < ps[pathIndex].Count; ++pointIndex)
                    rotatedPaths[pathIndex].Add(new LongPair(ps[pathIndex][pointIndex].First * this.CosRotation - ps[pathIndex][pointIndex].Second * this.SinRotation + 0.45 * this.SpanX, ps[pathIndex][pointIndex].Second * this.CosRotation + ps[pathIndex][pointIndex].First * this.SinRotation - 0.45 * this.SpanY));
            }
            PathBuilder pathBuilder = new PathBuilder();
            clippedPaths = new PolygonSet(0);
            pathBuilder.AddOpenSubject(rotatedPaths);
            pathBuilder.AddClip(this.Boundary);
            // Keeps only the parts of the rotated lines inside the boundary rectangle; the result
            // lands in clippedPaths.
            pathBuilder.Execute(global::Clipper2Lib.ClipType.Intersection, new PolygonSet(0), clippedPaths, global::Clipper2Lib.FillRule.NonZero);
            return clippedPaths;
        }

        public virtual PolygonSet GetPaths(SliceLayer p)
        {
            // Odd layer indices get OddPaths, and even ones, including 0, get EvenPaths. Both are
            // null unless a subclass overrides the Create methods.
            return p.GetLayerIndex() % 2 != 0 ? this.OddPaths : this.EvenPaths;
        }

        public virtual PolygonSet CreateEvenPaths() => null;

        public virtual PolygonSet CreateOddPaths() => null;
    }
}
