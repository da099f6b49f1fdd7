/*
 * Produces a wavy infill for one layer at a time. A cell of two curved waves is built from
 * trigonometric formulas whose shape depends on the layer's thickness, moved to EndPoint, offset,
 * then repeated across the span between the corners. Initialize only records the corners, so all
 * the work happens on each GetPaths call. The constructor also writes 90 degrees into the
 * session's infill rotation setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using ContourSlicing;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Infill.Base;
using LongGeometry;
using PolygonGeometry;
using PolygonSets;
using Melvidor.Data;

#nullable disable
namespace Infill.Honeycomb;

internal class HoneycombInfill : InfillPatternBase
{
  public HoneycombInfill(ISlicingSession session)
  {
        session.Configuration.IV_InfillRotate = 90f;
        this.SinRotation = Math.Sin(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
        this.CosRotation = Math.Cos(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
        this.SpanX = session.Printer.BuildPlatform().X * 1e7 * 2.0;
        this.SpanY = session.Printer.BuildPlatform().Y * 1e7 * 2.0;
        this.LineSpacing = 1e7f * session.Configuration.IV_InfillIncrement;
    }

  public override void Initialize(LongPair offset0, LongPair offset1)
  {
        this.SetCorners(offset0, offset1);
  }

  public override PolygonSet GetPaths(SliceLayer cfg)
  {
    // The cell side is 2π × scaleFactor, which equals 3 × the increment. An increment of 10 gives
    // a scaleFactor of about 4.775 and a 30-unit cell.
    double scaleFactor = cfg.GetLayerSettings().IV_InfillIncrement * 1.5 / Math.PI;
    double sizeX = 2.0 * Math.PI;
    double sizeY = 2.0 * Math.PI;
    Point3 bbMinPoint3 = new Point3(this.EndPoint.First * 1.0 / 1e7, this.EndPoint.Second * 1.0 / 1e7, 0.0);
    Point3 sink = new Point3(this.StartPoint.First * 1.0 / 1e7, this.StartPoint.Second * 1.0 / 1e7, 0.0);
    // The tile counts are the span from EndPoint to StartPoint measured in cells and rounded up,
    // so a span of 100 units with 30-unit cells gives 4. A count of zero or less makes TilePaths
    // return an empty set.
    int tileCountX = (int) Math.Ceiling((sink.X - bbMinPoint3.X) / (sizeX * scaleFactor));
    int tileCountY = (int) Math.Ceiling((sink.Y - bbMinPoint3.Y) / (sizeY * scaleFactor));
    double offset = cfg.GetLayerSettings().SimplifyPolygonModel * 1e7f * 4.0;
    float tolerance = cfg.GetLayerSettings().SL_ContourOffset;
    bool isVertical;
    List<List<Point3>> waves = this.CreateWaves(cfg, scaleFactor, sizeY, sizeX, out isVertical);
    // Wave points are cell-local, so each one is shifted by EndPoint and multiplied by 1e7 into
    // integer path units before the offset is applied.
    PolygonSet paths = PolygonExtensions.ToPaths(waves.Select(wave => PolygonExtensions.ToPath(wave.Select(point => new LongPair((point.X + bbMinPoint3.X) * 1e7, (point.Y + bbMinPoint3.Y) * 1e7)))));
    return TilePaths(GeometryExtensions.OffsetBy(paths, offset, tolerance, false), tileCountY, sizeY, scaleFactor, tileCountX, isVertical);
  }

    private List<List<Point3>> CreateWaves(SliceLayer layer, double scaleFactor, double sizeY, double sizeX, out bool isVertical)
    {
        double phase = layer.GetThickness() / (1.0 * scaleFactor);
        double phaseSin = Math.Sin(phase);
        double phaseCos = Math.Cos(phase);
        double a = 0.0;
        // With a starting at 0 this is 1, so the first wave has reverse true and reverse alternates
        // for each wave after it.
        int waveCounter = (int)(a / Math.PI + 1.0) % 2;
        bool reverse = waveCounter % 2 == 1;
        List<List<Point3>> waves = new List<List<Point3>>();
        // Choosing the axis by the larger of |cos| and |sin| also keeps every Asin argument in the
        // wave builders within [-1, 1]. This holds because the divisor length is never smaller
        // than that larger term.
        isVertical = Math.Abs(phaseSin) <= Math.Abs(phaseCos);
        if (isVertical)
        {
            // With a stepping by π from 0 and a cell size of 2π, exactly two waves are made: one
            // at 0 (reversed) and one at π (not reversed).
            while (a < sizeY)
            {
                waves.Add(this.CreateVerticalWave(sizeY, a, 0.25, scaleFactor, phaseCos, phaseSin, reverse));
                a += Math.PI;
                reverse = ++waveCounter % 2 == 1;
            }
        }
        else
        {
            while (a < sizeX)
            {
                waves.Add(this.CreateHorizontalWave(sizeX, a, 0.25, scaleFactor, phaseCos, phaseSin, reverse));
                a += Math.PI;
                reverse = ++waveCounter % 2 == 1;
            }
        }
        return waves;
    }

    /// <summary>
    /// Copies are spaced size × scaleFactor × 1e7 apart. The first pass joins copies of each path
    /// along the wave's own axis into one polyline, replacing it in the caller's set. The second
    /// pass emits separate copies of those polylines along the other axis. Vertical waves join ntb
    /// copies along y and repeat vws times along x; horizontal waves swap the two counts.
    /// </summary>
    private static PolygonSet TilePaths(PolygonSet ps, int ntb, double size, double scaleFactor, int vws, bool isVertical)
    {
        PolygonSet polygonSet = new PolygonSet(0);
        for (int pathIndex = 0; pathIndex < ps.Count; ++pathIndex)
        {
            Polygon2 p = ps[pathIndex];
            Polygon2 polygon2D = new Polygon2(0);
            for (int j = 0; j < (isVertical ? ntb : vws); ++j)
                polygon2D.AddRange(p.Select(point => new LongPair(
                    isVertical ? point.First : point.First + j * size * scaleFactor * 1e7,
                    isVertical ? point.Second + j * size * scaleFactor * 1e7 : point.Second)));
            ps[pathIndex] = polygon2D;
        }
        foreach (Polygon2 p in ps)
        {
            for (int j = 0; j < (isVertical ? vws : ntb); ++j)
                polygonSet.Add(PolygonExtensions.ToPath(p.Select(point => new LongPair(
                    isVertical ? point.First + j * size * scaleFactor * 1e7 : point.First,
                    isVertical ? point.Second : point.Second + j * size * scaleFactor * 1e7))));
        }
        return polygonSet;
    }

    private List<Point3> CreateHorizontalWave(double sizeX, double rt, double step, double scale, double cos, double sin, bool reverse)
    {
        List<Point3> list = new List<Point3>();
        // Samples every 0.25 radians, about 26 points over 2π. When reverse is false, π is added
        // to the sine term, which flips its sign.
        for (double a = 0.0; a < sizeX; a += step)
        {
            double phaseShift = sin < 0.0 ? Math.PI : 0.0;
            double sine = Math.Sin(a + phaseShift + (reverse ? 0.0 : Math.PI));
            double cosine = Math.Cos(a + phaseShift);
            double length = Math.Sqrt(cosine * cosine + sin * sin);
            double y = Math.Asin(cosine / length) + Math.Asin(cos * sine / length) + Math.PI / 2.0 + rt;
            list.Add(new Point3(a * scale, y * scale, 0.0));
        }
        return list;
    }

    private List<Point3> CreateVerticalWave(double sizeY, double rt, double step, double scale, double cos, double sin, bool reverse)
    {
        List<Point3> list = new List<Point3>();
        for (double a = 0.0; a < sizeY; a += step)
        {
            // Mirrors the horizontal builder with the axes swapped, an extra π in the phase and an
            // x offset of π in place of π/2.
            double phaseShift = (cos < 0.0 ? Math.PI : 0.0) + Math.PI;
            double cosine = Math.Cos(a + phaseShift + (reverse ? Math.PI : 0.0));
            double sine = Math.Sin(a + phaseShift);
            double length = Math.Sqrt(sine * sine + cos * cos);
            double x = Math.Asin(sine / length) + Math.Asin(sin * cosine / length) + Math.PI + rt;
            list.Add(new Point3(x * scale, a * scale, 0.0));
        }
        return list;
    }
}
