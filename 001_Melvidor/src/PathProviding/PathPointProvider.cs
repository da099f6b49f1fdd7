/*
 * Adapts a nesting planner to path data: a PartNester built on a new Sheet supplies the primary
 * (Placed) and secondary (Pending) item lists, and raw coordinates are simplified by way of
 * SkiaSharp points.
 */
using App.Layout;
using NestingLayout;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PathProviding
{
    public class PathPointProvider : NestingPlanner<PathItem>
    {
        public PathPointProvider()
        {
            Surface = new Sheet();
            Engine = new PartNester(Surface);
        }

        public override List<PathItem> PrimaryItems
        {
            get { return Engine.Placed; }
        }

        public override List<PathItem> SecondaryItems
        {
            get { return Engine.Pending; }
        }

        public override GeoData GetSimplifiedCoordints()
        {
            Func<Point2, SKPoint> b = (z) => { return new SKPoint((float)z.X, (float)z.Y); };
            Func<SKPoint, Point2> c = (z) => { return new Point2(z.X, z.Y); };
            // SKPoint holds floats, so this round trip narrows X and Y to float precision; the raw
            // track timings go to the base unchanged.
            SKPoint[] derre = Utils.SimplfyPoints(RawData.CoordinatesList.Select(z => b(z)).ToArray(), 1);
            return base.GetSimplifiedCoordints(new GeoData(derre.Select(z => c(z)).ToArray(), RawData.RawTrackTimings));
        }
    }

}
