/*
 * Builds a grid of straight lines across twice the platform size. The base class rotates and clips
 * the lines, and the same grid is returned for even and odd layers.
 */
using System;
using App.Slicing.Session;
using PolygonPaths;
using Infill.Base;
using LongGeometry;
using PolygonSets;

#nullable disable
namespace Infill.Grid;

internal class GridInfill : InfillPatternBase
{
  public GridInfill(ISlicingSession session)
  {
    this.SinRotation = Math.Sin(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
    this.CosRotation = Math.Cos(session.Configuration.IV_InfillRotate * Math.PI / 180.0);
    this.SpanX = session.Printer.BuildPlatform().X * 1e7 * 2.0;
    this.SpanY = session.Printer.BuildPlatform().Y * 1e7 * 2.0;
    // Lengths are scaled by 1e7. An increment of 10 and a platform X of 100 give a LineSpacing of
    // 1e8 and a SpanX of 2e9.
    this.LineSpacing = 1e7f * session.Configuration.IV_InfillIncrement;
  }

  public GridInfill(float lineSpacing, float rotation, float spanX, float spanY)
  {
    this.SinRotation = Math.Sin(rotation * Math.PI / 180.0);
    this.CosRotation = Math.Cos(rotation * Math.PI / 180.0);
    this.SpanX = spanX * 1e7f * 2f;
    this.SpanY = spanY * 1e7f * 2f;
    this.LineSpacing = 1e7f * lineSpacing;
  }

  public override PolygonSet CreateEvenPaths() => this.CreateGrid();

  public override PolygonSet CreateOddPaths() => this.CreateGrid();

  private PolygonSet CreateGrid()
  {
    PolygonSet ps = new PolygonSet(0);
    // Vertical lines sit at x = LineSpacing × index while the index is below SpanX / LineSpacing.
    // With the numbers above that is 20 lines, at x = 0 through 1.9e9, each running from y = 0 to
    // SpanY.
    for (int index = 0; index < this.SpanX / this.LineSpacing; ++index)
    {
      Polygon2 polygon2D = new Polygon2(0)
      {
        new LongPair(this.LineSpacing * index, 0.0),
        new LongPair(this.LineSpacing * index, this.SpanY)
      };
      ps.Add(polygon2D);
    }
    for (int index = 0; index < this.SpanY / this.LineSpacing; ++index)
    {
      Polygon2 polygon2D = new Polygon2(0)
      {
        new LongPair(0.0, this.LineSpacing * index),
        new LongPair(this.SpanX, this.LineSpacing * index)
      };
      ps.Add(polygon2D);
    }
    return this.ProcessPaths(ps);
  }
}
