using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using Melvidor.Tests.Configuration;
using Melvidor.Tests.Models;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
using PrinterCatalog;
using SupportModels;
using Xunit;

namespace Melvidor.Tests.Supports
{
    /// <summary>
    /// The support page's jobs through ProjectSupportService, reached by name as the page reaches
    /// it, on one tab holding a 20 mm plate standing on a 4 mm post: the plate overhangs the post.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class SupportPageTests
    {
        /// <summary>
        /// Kept in a field so each test reaches the Pages that ResinTab opened.
        /// </summary>
        private Pages _pages;

        private PrintProject ResinTab()
        {
            Catalogs.Load();
            _pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            // The first resin profile listed; which one does not matter to these checks.
            var printer = _pages.Services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => p.IsResin);
            var tab = _pages.OpenTab(printer);
            var model = TestMeshes.PlateOnPost(4);
            model.Move = new Point3(60, 60, 7);
            tab.Models.Add(model);
            return tab;
        }

        /// <summary>
        /// Up to 600 times 50 ms, 30 s; the closing assert makes a timeout fail here rather than
        /// later on an empty result.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 600 && !done(); i++)
            {
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void AutomaticResinSupportsReachFromThePlateToTheOverhang()
        {
            var tab = ResinTab();
            _pages.Call("ProjectSupportService", "PrepareSupport");
            // Generation is requested only after the preslice has started generating.
            WaitFor(() => tab.DataManager.GetIsGenerating());
            // The model id goes as a string inside a list of objects, as the page sends it.
            _pages.Call("ProjectSupportService", "GenerateSupport", ("selectedModelsIds", new List<object> { tab.Models[0].Id.ToString() }), ("angle", 45), ("supportOffset", false),
                ("supportFromPlate", false), ("pillarDensity", 1f), ("ballSize", 0.5f), ("tipDepth", 0.2f), ("tipSize", 0.3f), ("tipLength", 1f), ("pillarSize", 1f), ("branchSize", 0.8f),
                ("numberBottomTips", 1), ("tipLengthDown", 1f), ("useTrees", false), ("presetId", 1), ("isOneClickPrint", false), ("deviceId", ""), ("isPrintOnDevice", false));
            WaitFor(() => tab.ResinSupports.Supports.Any());

            var tips = tab.ResinSupports.Supports.SelectMany(s => s.Nodes).Where(n => n.SupportType == PartKind.Tip).ToList();
            // Every tip sits at the plate underside height 10 within 0.3, inside the 50 to 70
            // square of the 20 mm plate centred on 60.
            Assert.All(tips, t => Assert.True(Math.Abs(t.Point.Z - 10) < 0.3 && t.Point.X > 50 && t.Point.X < 70 && t.Point.Y > 50 && t.Point.Y < 70));
            // At least one tip lies beyond the post's band from 58 to 62.
            Assert.Contains(tips, t => t.Point.X < 58 || t.Point.X > 62);
            // Those clear of the post stand on the plate.
            Assert.All(tab.ResinSupports.Supports.Where(s => s.Nodes.All(n => n.Point.X < 57 || n.Point.X > 63 || n.Point.Y < 57 || n.Point.Y > 63)), s => Assert.Contains(s.Points, p => p.Z < 0.5));
        }

        [Fact]
        public void ManualResinSupportIsPlacedUnderThePickAndResized()
        {
            var tab = ResinTab();
            _pages.Call("ProjectSupportService", "PrepareSupport");
            WaitFor(() => tab.DataManager.GetIsGenerating());
            var sizes = new (string, object)[] { ("ballSize", 0.5f), ("tipDepth", 0.2f), ("tipSize", 0.3f), ("tipLength", 1f), ("pillarSize", 1f), ("branchSize", 0.8f), ("numberBottomTips", 1), ("tipLengthDown", 1f), ("allTipLengthsAreNotSame", false) };

            // Points are sent as a list of x, y, z lists, as the page sends them.
            _pages.Call("ProjectSupportService", "AddSupport", new (string, object)[] { ("points", new List<object> { new List<object> { 66.0, 64.0, 10.0 } }), ("type", (int)Printing.Primitives.PrimitiveKind.Pillar), ("size", 1f), ("supportOffset", false) }.Concat(sizes).ToArray());
            WaitFor(() => tab.ResinSupports.Supports.Any());
            var support = Assert.Single(tab.ResinSupports.Supports);
            var tip = support.Nodes.First(n => n.SupportType == PartKind.Tip).Point;
            Assert.Equal(66, tip.X, 1);
            Assert.Equal(64, tip.Y, 1);
            Assert.Equal(10, tip.Z, 1);
            Assert.Contains(support.Points, p => p.Z < 0.5);
            // The base half-width: the farthest point on the plate (z under 0.01) from the pick's
            // x of 66.
            double PillarWidth() => support.Points.Where(p => p.Z < 0.01).Max(p => Math.Abs(p.X - 66));
            var before = PillarWidth();

            // Here the guide is SupportId; only pillarSize changes, from 1 to 2.
            _pages.Call("ProjectSupportService", "ChangeSupports", new (string, object)[] { ("guides", $"[\"{support.SupportId}\"]"), ("size", 1f), ("supportOffset", false), ("checkCollision", false) }
                .Concat(sizes.Select(a => a.Item1 == "pillarSize" ? ("pillarSize", (object)2f) : a)).ToArray());
            // Doubling the pillar size must double the base half-width, compared to one decimal
            // place.
            Assert.Equal(2 * before, PillarWidth(), 1);
        }
    }
}
