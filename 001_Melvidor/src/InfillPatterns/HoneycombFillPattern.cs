/*
 * Builds the infill as straight two-point segments over the build platform, in coordinates scaled
 * by 1e7, then clips them to Boundary. CreatePaths lays three families: lines falling at slope
 * minus root three, lines rising at slope root three, and horizontal lines in half-offset pairs.
 * ProcessPaths reverses every other segment and intersects the whole set with Boundary. Even and
 * odd layers get the same pattern.
 */
#pragma warning disable 1591, 0169, 0649, 8600, 8602, 8603, 8625

namespace InfillPatterns
{
    using PolygonPaths;
    using System;

    using App.Slicing.Session;
    using Bootstrap;
    using Clipping;
    using Infill.Base;
    using LongGeometry;
    using Polygons;
    using PolygonSets;

    internal class HoneycombFillPattern: InfillPatternBase
    {
        public HoneycombFillPattern(ISlicingSession session)
        {
            Bootstrap2.Initialize();
            SpanX=session.Printer.BuildPlatform().X*1e7;
            SpanY=session.Printer.BuildPlatform().Y*1e7;
            // Spacing is 5/3 of the scaled increment, so an increment of 0.6 gives 1e7*0.6*5/3 =
            // 1e7.
            LineSpacing=1e7f*session.Configuration.IV_InfillIncrement*5d/3d;
        }

        public override PolygonSet CreateEvenPaths()
        {
            return CreatePaths();
        }

        public override PolygonSet CreateOddPaths()
        {
            return CreatePaths();
        }

        private PolygonSet CreatePaths()
        {
            PolygonSet paths=new PolygonSet(0);
            double k=Math.Sqrt(3.0);
            // Each segment joins (L*i, 0) to (0, L*i*√3), and i runs until the x-intercepts reach
            // twice SpanX.
            for(int i=0; i<SpanX*2/LineSpacing; i++)
            {
                Polygon2 line=new Polygon2(0)
                {
                    new LongPair(LineSpacing*i, 0),new LongPair(0, LineSpacing*i*k)
                };
                paths.Add(line);
            }

            // Negative steps start left of the origin, so the rising lines also cross the
            // platform's upper-left part; each one ends on the x = SpanX edge.
            for(double step=-SpanX/LineSpacing; step<SpanX/LineSpacing; step++)
            {
                Polygon2 line=new Polygon2(0)
                {
                    new LongPair(LineSpacing*step, 0),new LongPair(SpanX, (SpanX-LineSpacing*step)*k)
                };
                paths.Add(line);
            }

            // Rows sit L*√3 apart, with a second row half a step lower, so the horizontals end up
            // L*√3/2 apart.
            for(int i=0; i<SpanY/LineSpacing; i++)
            {
                Polygon2 line=new Polygon2(0)
                {
                    new LongPair(0, LineSpacing*i*k),new LongPair(SpanX, LineSpacing*i*k)
                };
                paths.Add(line);
                line=new Polygon2(0)
                {
                    new LongPair(0, LineSpacing*(i-0.5)*k),new LongPair(SpanX, LineSpacing*(i-0.5)*k)
                };
                paths.Add(line);
            }

            return ProcessPaths(paths);
        }

        protected override PolygonSet ProcessPaths(PolygonSet paths)
        {
            PolygonSet result;
            for(int i=0; i<paths.Count; i++)
            {
                // Even-index segments are reversed so that neighbouring segments run in opposite
                // directions.
                if(i%2==0)
                {
                    paths[i].Reverse(0, paths[i].Count);
                }
            }

            PathBuilder builder=new PathBuilder();
            result=new PolygonSet(0);
            builder.AddSubjectPaths(paths);
            builder.AddClipPaths(Boundary);
            // Intersection keeps only the parts of the segments inside Boundary, and result
            // receives them.
            builder.Execute(Clipper2Lib.ClipType.Intersection, new PolygonSet(0), result, Clipper2Lib.FillRule.NonZero);
            return result;
        }
    }
}
