/*
 * Builds infill for a layer as repeated offsets. The primary ironing paths of every region are
 * buffered by negative LineSpacing with miter joins, and each result is added to the output and
 * buffered again until a buffer returns no polygons.
 */
using System;
using System.Linq;
using App.Slicing.Session;
using ContourSlicing;
using Infill.Base;
using LongGeometry;
using Printing.Plates;
using PolygonSets;

#nullable disable
namespace Infill.Rotated;

internal class RotatedOffsetInfill : InfillPatternBase
{
    public RotatedOffsetInfill(ISlicingSession session)
    {
        // Writes 90 degrees into the shared rotation setting. GetPaths reads only LineSpacing, so
        // the rotation and span fields go unused here.
        session.Configuration.IV_InfillRotate = 90f;
        this.SinRotation = Math.Sin(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
        this.CosRotation = Math.Cos(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
        this.SpanX = session.Printer.BuildPlatform().X * 1e7 * 2.0;
        this.SpanY = session.Printer.BuildPlatform().Y * 1e7 * 2.0;
        this.LineSpacing = 1e7f * session.Configuration.IV_InfillIncrement;
    }

    public override void Initialize(LongPair b0, LongPair p)
    {
        this.SetCorners(b0, p);
    }

    public override PolygonSet GetPaths(SliceLayer p)
    {
        PolygonSet ps = new PolygonSet(0);
        PolygonSet polygonSet = Geometry.Polygons.PolygonExtensions.Buffer(PolygonGeometry.PolygonExtensions.ToPaths(p.GetRegions().SelectMany(region => region.GetIroningPaths().GetPrimaryPaths())), -this.LineSpacing, PlateShape.Miter);
        // The unbuffered paths are never added, so the first entry has already been offset once.
        while (polygonSet.Count > 0)
        {
            ps.AddRange(polygonSet);
            polygonSet = Geometry.Polygons.PolygonExtensions.Buffer(polygonSet, -this.LineSpacing, PlateShape.Miter);
        }
        return ps;
    }
}
