/*
 * Exercises FDM support generation and the 2D geometry beneath it: one test drives
 * ProjectSupportService by name through the page calls on an M200 Plus tab and polls the tab's
 * DataManager for the results, since the calls return before their work ends. The others test the
 * support tile grid, obstacle-aware polygon offsetting, line intersection and ray overlap
 * directly. Grid coordinates are longs at 1e7 units per millimetre. The Catalogs collection keeps
 * these tests from running in parallel with others that share that catalog state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PolygonPaths;
using LongGeometry;
using Melvidor.Data;
using Melvidor.Printers.Enums;
using Melvidor.Tests.Configuration;
using Melvidor.Tests.Models;
using Microsoft.Extensions.DependencyInjection;
using PolygonGeometry;
using PrintProjects;
using PrinterCatalog;
using PolygonSets;
using Xunit;

namespace Melvidor.Tests.Supports
{
    /// <summary>
    /// The FDM support page through ProjectSupportService on an M200 Plus tab holding a 20 mm plate
    /// on a 4 mm post: the preslice, a support column picked under the overhang, then resized.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class FdmSupportPageTests
    {
        [Fact]
        public void ManualFdmSupportColumnStandsUnderThePickAndIsResized()
        {
            Catalogs.Load();
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().GetProfileForModel(PrinterModel.M200Plus);
            var tab = pages.OpenTab(printer);
            var model = TestMeshes.PlateOnPost(4);
            // The pick at X 66, Y 64, Z 10 below is in these moved coordinates, 6 mm and 4 mm off
            // the move point.
            model.Move = new Point3(60, 60, 7);
            tab.Models.Add(model);
            // Appended to both calls as the remaining named arguments, all zero or false.
            var sizes = new (string, object)[] { ("supportOffset", false), ("ballSize", 0f), ("tipDepth", 0f), ("tipSize", 0f), ("tipLength", 0f), ("pillarSize", 0f), ("branchSize", 0f), ("numberBottomTips", 0), ("tipLengthDown", 0f), ("allTipLengthsAreNotSame", false) };

            pages.Call("ProjectSupportService", "PrepareSupport");
            // Polls at most 600 times 50 ms, about 30 s; the loop ends without failing, so a
            // stalled preslice shows up only in the asserts below.
            for (int i = 0; i < 600 && !tab.DataManager.GetIsGenerating(); i++)
                Thread.Sleep(50);
            // One point as a nested list of X, Y and Z, with a column size of 2.
            pages.Call("ProjectSupportService", "AddSupport", new (string, object)[] { ("points", new List<object> { new List<object> { 66.0, 64.0, 10.0 } }), ("type", (int)Printing.Primitives.PrimitiveKind.Point), ("size", 2f) }.Concat(sizes).ToArray());
            for (int i = 0; i < 600 && !tab.DataManager.SupportStructures.Any(s => s.Points != null); i++)
                Thread.Sleep(50);

            // Exactly one structure must exist, so the pick made a single column.
            var support = Assert.Single(tab.DataManager.SupportStructures);
            // With size 2, every point stays within 1.01 mm of the pick in X and Y and no higher
            // than it.
            Assert.All(support.Points, p => Assert.True(Math.Abs(p.X - 66) <= 1.01 && Math.Abs(p.Y - 64) <= 1.01 && p.Z <= 10.01));
            // The column reaches down to the bed and up to the overhang at Z 10.
            Assert.Contains(support.Points, p => p.Z < 0.2);
            Assert.Contains(support.Points, p => p.Z > 9.5);
            // The support is addressed by its id inside a JSON array string; the size goes from 2
            // to 4.
            pages.Call("ProjectSupportService", "ChangeSupports", new (string, object)[] { ("guides", $"[\"{support.Id}\"]"), ("size", 4f), ("checkCollision", false) }.Concat(sizes).ToArray());
            // Reads the same support object, so it relies on ChangeSupports updating its points;
            // one beyond 1.5 mm breaks the size-2 bound.
            Assert.Contains(support.Points, p => Math.Abs(p.X - 66) > 1.5);
        }

        [Fact]
        public void SupportGridCellsCoverAnOutlineEdgeFromEndToEnd()
        {
            // The support grid of the factory profiles (SG 75 degrees, 0.768 mm; SB 165 degrees,
            // 3 mm) over a 20 mm upright outline edge; grid units are 1e7 per millimetre.
            var grid = new TileGrid.TileLattice(75f, 0.768f, 165f, 3f);

            var cells = grid.TraceRoutes(new PolygonSet { new Polygon2 { new LongPair(100000000L, 0L), new LongPair(100000000L, 200000000L) } });

            // Samples the edge every 5 mm, 0 to 20 mm inclusive, and reports the failing height in
            // millimetres.
            for (long y = 0; y <= 200000000L; y += 5000000L)
                Assert.True(cells.IsPointInsidePaths(new LongPair(100000000L, y)), $"{y / 1e7} mm");
        }

        [Fact]
        public void SupportEnlargementStepsBackWhereAnObstacleBegins()
        {
            // A 10 mm square enlarged by 2 mm beside a block from x = 4 to 6 mm, 0.5 mm below its
            // lower edge (1e7 grid units per millimetre): the enlargement stops short of the block.
            PolygonSet Square(double x0, double y0, double x1, double y1) => new PolygonSet { new Polygon2 { new LongPair(x0 * 1e7, y0 * 1e7), new LongPair(x1 * 1e7, y0 * 1e7), new LongPair(x1 * 1e7, y1 * 1e7), new LongPair(x0 * 1e7, y1 * 1e7) } };

            var enlarged = new PathOffset.PolygonOffsetter(2, 3, 0).OffsetPolygon(Square(0, 0, 10, 10), Square(4, -1, 6, -0.5));

            // The point at X 5, Y -0.75 mm sits inside the block and within 2 mm of the square, so
            // a plain offset would cover it.
            Assert.False(enlarged.IsPointInsidePaths(new LongPair(5e7, -0.75e7)));
        }

        [Fact]
        public void TwoLinesMeetAtAPointOnBoth()
        {
            var a = new global::Geometry.LineEquations.Line(new global::Geometry.Vectors.Vector2D(0.1, 0.2), new global::Geometry.Vectors.Vector2D(0.7, 0.3));
            var b = new global::Geometry.LineEquations.Line(new global::Geometry.Vectors.Vector2D(0.3, 0.1), new global::Geometry.Vectors.Vector2D(0.2, 0.9));

            var meeting = a.IntersectWith(b);

            // Checks the result against both lines rather than against fixed coordinates.
            Assert.True(a.Contains(meeting) && b.Contains(meeting));
        }

        [Fact]
        public void RaysOnOneLineOverlapFromTheFartherOrigin()
        {
            var a = new global::Geometry.Rays.Ray(new global::Geometry.Vectors.Vector2D(0, 0), new global::Geometry.Vectors.Vector2D(1, 0));
            var b = new global::Geometry.Rays.Ray(new global::Geometry.Vectors.Vector2D(5, 0), new global::Geometry.Vectors.Vector2D(1, 0));

            var overlap = global::Geometry.Algorithms.Geometry2D.IntersectSegments(a, b);

            // Both rays point along +X on one line, so their overlap starts at the later origin, X
            // 5.
            Assert.True(overlap.First.EqualsVector(new global::Geometry.Vectors.Vector2D(5, 0)));
        }
    }
}
