using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ItemKind;
using Melvidor.Data;
using Melvidor.Tests.Configuration;
using Melvidor.Tests.Models;
using Meshing;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using PrintProjects;
using ResinSlicing;
using Xunit;

namespace Melvidor.Tests.Resin
{
    [Collection(nameof(Catalogs))]
    public class ResinSliceTests
    {
        // A resin printer's tab, with a 10 mm cube standing on its platform at (20, 20).
        internal static (PrintProject Tab, List<MeshTopology> Meshes) ResinTab() => ResinTab(new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))));

        internal static (PrintProject Tab, List<MeshTopology> Meshes) ResinTab(Pages pages)
        {
            Catalogs.Load();
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => p.IsResin);
            var tab = pages.OpenTab(printer);
            // As SliceJob prepares the settings before it creates the worker: a fresh copy of the resin configuration.
            tab.Settings.LoadAndPrepareConfig(null, null, false, false);
            var model = new Model3(TestMeshes.CubePoints(10, 20, 20), TestMeshes.CubeFaces.SelectMany(f => f));
            tab.Models.Add(model);
            // The worker gets the tab's models as meshes, as SliceJob.PrepareModels hands them over.
            return (tab, new List<MeshTopology> { new MeshTopology(model) });
        }

        // The page services with the preview's: the server clients its notifications pull in need addresses, though nothing is sent.
        internal static Pages PreviewPages() => new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), null,
            new[] { "56328", "57170", "57364", "56666" }.ToDictionary(key => key, _ => "http://127.0.0.1:9/"));

        // Runs the worker as SliceJob starts it, handing the commands to the given recorder, and waits for it to finish.
        internal static Exception Run(Slicer.Generation.GCodeWorkerBase worker, Action<Slicer.Generation.GCodeWorkerBase> whileRunning = null, Printing.Commands.IPrintCommands commands = null)
        {
            Exception error = null;
            using var done = new ManualResetEventSlim();
            worker.WorkerSupportsCancellation = true;
            worker.WorkerReportsProgress = true;
            worker.RunWorkerCompleted += (s, e) => { error = e.Error; done.Set(); };
            worker.PrepareSlicesAndGenerateGCode(commands);
            whileRunning?.Invoke(worker);
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)));
            return error;
        }

        // The layer images as rendered: the program's PNG encoder is System.Drawing's, which runs on Windows only.
        private sealed class RawImages : ByteTransforms.IByteTransform
        {
            public byte[] Process(byte[] data, int offset, int count) => data;
        }

        [Fact]
        public void Saving_a_plate_with_a_cube_and_a_many_sided_prism_as_the_printers_own_file_draws_every_layer_image()
        {
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), services => services.AddSingleton<ByteTransforms.IByteTransform, RawImages>());
            var (tab, _) = ResinTab(pages);
            // Placed as the page places them: the cube's centre at (25, 25, 5); near the platform's other end, as high, a prism
            // of 32 sides and 6 mm radius, whose slanted edges give pixels almost fully covered.
            tab.Models.Add(TestMeshes.Prism(32, 6, 10, 0, 0));
            tab.Models[0].CenterMesh();
            tab.Models[0].Move = new Point3(25, 25, 5);
            tab.Models[1].CenterMesh();
            tab.Models[1].Move = new Point3(170, 95, 5);
            Assert.Null(Run(new ResinSliceWorker(SliceJobs.SliceJob.PrepareModels(tab), tab)));

            var path = Path.Combine(pages.Context.AppDataPath, "plate.zres");
            pages.Call("ProjectFileService", "SaveZCode", ("report", "{}"), ("exportToTxt", false), ("path", path), ("exportGCode", false));
            for (int i = 0; i < 1200 && (tab.GetPrintNotes().Count == 0 || tab.GetSliceSession().IsWorkerBusy()); i++)
                Thread.Sleep(50);

            // Each layer, the cube's square and the prism's section, gets its image.
            Assert.Equal((int)Math.Round(10 / tab.ResinConfiguration.SliceThickness), tab.GetPrintNotes().Count);
            Assert.All(tab.ResinLayers, l => Assert.Equal(2, l.Contours.Single().Count));
            Assert.All(tab.GetPrintNotes(), Assert.NotNull);
            // Each part is lit where it stands: on this display columns run along X from the right edge, rows along Y from the bottom.
            var exposure = tab.Printer.ResinExposure();
            double perMm = exposure.Width / exposure.PlatformWidth;
            foreach (var image in tab.GetPrintNotes().Select(n => Assert.IsType<ByteCommands.ByteOperation>(n).Data().Single()))
                Assert.All(new[] { (X: 25, Y: 25), (X: 170, Y: 95) }, p => Assert.Equal(255, image[(int)(exposure.Height - p.Y * perMm) * exposure.Width + (int)(exposure.Width - p.X * perMm)]));
            // The archive then takes the tab's Z-code document, which the slice can't make with the stand-ins (ZCodeFileTests).
            var log = Pages.ErrorLog(pages.Context.AppDataPath);
            Assert.Contains("BaseService.PrepareTempZCode", log);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void A_hollowed_cube_keeps_its_walls_and_solid_top_and_bottom()
        {
            var (tab, meshes) = ResinTab();
            tab.ResinConfiguration.EnableHollow = true;
            tab.ResinConfiguration.HollowThickness = 2f;
            tab.ResinConfiguration.InfillDensity = 0;

            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));

            double Area(int layer) => Math.Abs(PolygonGeometry.PolygonExtensions.Area(tab.ResinLayers[layer].Contours.Single())) / 1e14;
            // Mid-height: the 10 mm square less a 6 mm hole (walls 2 mm thick).
            Assert.InRange(Area(tab.ResinLayers.Length / 2), 62, 66);
            Assert.Equal(2, tab.ResinLayers[tab.ResinLayers.Length / 2].Contours.Single().Count);
            // Within the wall thickness of the bottom and the top the layers stay solid.
            Assert.InRange(Area(5), 98, 102);
            Assert.InRange(Area(tab.ResinLayers.Length - 5), 98, 102);
        }

        [Fact]
        public void A_support_on_the_platform_gets_a_raft_grown_by_the_raft_offset_under_it()
        {
            var (tab, meshes) = ResinTab();
            // A 1 mm square post beside the cube, as low as the raft is high.
            var faces = TestMeshes.CubeFaces.Select(f => new TriangleIndices(f[0], f[1], f[2])).ToList();
            tab.ResinSupports.Supports.Add(new PillarSupports.SupportStructure(TestMeshes.CubePoints(1, 40, 40), faces, Guid.NewGuid(),
                new List<SupportModels.SupportPart>(), 1f, 0f, 0f, 0f, 0f, new List<Guid>(), 0f, 3, 0f, false));
            tab.ResinConfiguration.EnableRaft = true;
            tab.ResinConfiguration.RaftHeight = 1f;
            tab.ResinConfiguration.RaftOffset = 4f;

            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));

            var bottom = tab.ResinLayers[0].Contours;
            // The post's 1 mm square grown by 4 mm on each side: 9 mm by 9 mm; the post inside it is trimmed away.
            var raft = bottom.Single(c => c.Type() == ContourKind.Raft);
            Assert.InRange(Math.Abs(PolygonGeometry.PolygonExtensions.Area(raft)) / 1e14, 79, 83);
            Assert.DoesNotContain(bottom, c => c.Type() == ContourKind.Support);
            Assert.Contains(bottom, c => c.Type() == ContourKind.Model);
            Assert.DoesNotContain(tab.ResinLayers[^1].Contours, c => c.Type() == ContourKind.Raft);
        }

        [Fact]
        public void A_drain_hole_added_on_the_page_is_cut_through_the_hollowed_cubes_bottom()
        {
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var (tab, meshes) = ResinTab(pages);
            tab.ResinConfiguration.EnableHollow = true;
            tab.ResinConfiguration.HollowThickness = 2f;
            tab.ResinConfiguration.InfillDensity = 0;
            // A 2 mm hole under the cube's middle, pointing down out of it.
            pages.Call("PrintSettingsService", "AddHollowHole", ("positionX", 25f), ("positionY", 25f), ("positionZ", 0f),
                ("directionX", 0f), ("directionY", 0f), ("directionZ", -1f), ("holeSize", 2f), ("hollowThickness", 2f), ("modelId", Guid.NewGuid().ToString()));

            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));

            // Half a millimetre up, the solid bottom has lost a 2 mm disc.
            var bottom = tab.ResinLayers[10].Contours.Single();
            Assert.Equal(2, bottom.Count);
            Assert.InRange(Math.Abs(PolygonGeometry.PolygonExtensions.Area(bottom)) / 1e14, 100 - Math.PI * 1.1, 100 - Math.PI * 0.9);
        }

        [Fact]
        public void A_sliced_layer_renders_to_a_model_image_lit_over_the_cubes_square()
        {
            var (tab, meshes) = ResinTab();
            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));
            var exposure = tab.Printer.ResinExposure();
            var canvas = new PixelBuffers.PixelCanvas(exposure.Width, exposure.Height, 8);
            tab.ResinConfiguration.AntiAliasing = false;

            // As BaseService.GenerateResinZCodexImages renders each layer, with a splitter that keeps the raw pixels.
            var image = SliceRendering.LayerRenderer.RenderLayer(tab.ResinLayers[100], tab.ResinConfiguration, tab.Printer,
                System.Buffers.ArrayPool<PixelValues.PixelValue>.Create(), canvas, null, (pixels, levels) => new[] { pixels });

            var pixels = Assert.IsType<ByteCommands.ByteOperation>(image).Data().Single();
            // 10 mm by 10 mm at the exposure's pixels per millimetre, lit; everything else dark.
            double expected = 100 * (exposure.Width / exposure.PlatformWidth) * (exposure.Height / exposure.PlatformDepth);
            Assert.InRange(pixels.Count(p => p == 255), expected * 0.9, expected * 1.1);
            Assert.Equal(pixels.Length, pixels.Count(p => p == 0 || p == 255));
        }

        [Fact]
        public void A_layer_with_opposite_x_and_y_corrections_grows_along_one_axis_and_shrinks_along_the_other()
        {
            var (tab, _) = ResinTab();
            var exposure = tab.Printer.ResinExposure();
            tab.ResinConfiguration.AntiAliasing = false;
            // A 10 mm square of model, drawn as the slice leaves a layer's contours.
            var square = new PolygonPaths.Polygon2(new List<LongGeometry.LongPair> { new(20e7, 20e7), new(30e7, 20e7), new(30e7, 30e7), new(20e7, 30e7) });
            var layer = new LayerSerialization.LayerRecord(0, 0.05f, null, new List<Layers.ContourLayer> { new(ContourKind.Model, new PolygonSets.PolygonSet(new[] { square })) }, 0.05f, 0, 0f);
            (int Columns, int Rows) LitExtent(int x, int y)
            {
                tab.ResinConfiguration.XCorrection = x;
                tab.ResinConfiguration.YCorrection = y;
                var canvas = new PixelBuffers.PixelCanvas(exposure.Width, exposure.Height, 8);
                var image = SliceRendering.LayerRenderer.RenderLayer(layer, tab.ResinConfiguration, tab.Printer,
                    System.Buffers.ArrayPool<PixelValues.PixelValue>.Create(), canvas, null, (pixels, levels) => new[] { pixels });
                var lit = Assert.IsType<ByteCommands.ByteOperation>(image).Data().Single().Select((p, i) => (p, i)).Where(t => t.p == 255).Select(t => t.i).ToList();
                return (lit.Select(i => i % canvas.GetStride()).Distinct().Count(), lit.Select(i => i / canvas.GetStride()).Distinct().Count());
            }

            var plain = LitExtent(0, 0);
            var corrected = LitExtent(3, -3);

            // X grows by 3 pixels on each side and Y shrinks by 3, on whichever image axis each is drawn along.
            var (columns, rows) = exposure.IsRotated ? (-6, 6) : (6, -6);
            Assert.Equal((plain.Columns + columns, plain.Rows + rows), corrected);
        }

        [Fact]
        public void A_span_or_column_of_no_pixels_draws_nothing()
        {
            var canvas = new PixelBuffers.PixelCanvas(4, 2, 8);

            canvas.DrawSpan(1, 0, 0, 200, 255, false);
            canvas.DrawAlphaColumn(1, 1, 0, 200, new byte[] { 255 }, 0, false);

            Assert.All(canvas.GetPixels(), p => Assert.Equal(0, p));
        }

        [Fact]
        public void Two_supports_close_together_are_braced_between_their_joints_and_tips()
        {
            var (tab, meshes) = ResinTab();
            var faces = TestMeshes.CubeFaces.Select(f => new TriangleIndices(f[0], f[1], f[2])).ToList();
            // Two 1 mm posts, 8 mm high and 4 mm apart, each with a joint at 2 mm and its tip on top.
            foreach (var x in new[] { 40f, 44f })
            {
                var post = TestMeshes.CubePoints(1, x, 40).Select(p => new Point3(p.X, p.Y, p.Z * 8)).ToList();
                var nodes = new List<SupportModels.SupportPart>
                {
                    new SupportModels.SupportPart(SupportModels.PartKind.Joint, new System.Numerics.Vector3(x + 0.5f, 40.5f, 2f)),
                    new SupportModels.SupportPart(SupportModels.PartKind.Tip, new System.Numerics.Vector3(x + 0.5f, 40.5f, 8f)),
                };
                tab.ResinSupports.Supports.Add(new PillarSupports.SupportStructure(post, faces, Guid.NewGuid(), nodes, 1f, 0f, 0f, 0f, 0f, new List<Guid>(), 0f, 3, 0f, false));
            }
            tab.ResinConfiguration.EnableCrossSupport = true;
            tab.ResinConfiguration.EnableRaft = false;

            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));

            // The brace's legs are kept as a zone: each leg's two ends with their heights.
            var zone = Assert.Single(tab.ResinSupports.SecondarySupports);
            Assert.True(zone.Kind.Count >= 2);
            Assert.Equal(zone.Kind.Count, zone.Angles.Count);
            Assert.All(zone.Angles, z => Assert.InRange(z, 2f, 8f));
            // Between the posts, above the joint, the brace adds support area to the two posts' 2 mm².
            double SupportArea(int layer) => tab.ResinLayers[layer].Contours.Where(c => c.Type() == ContourKind.Support).Sum(c => Math.Abs(PolygonGeometry.PolygonExtensions.Area(c))) / 1e14;
            Assert.InRange(SupportArea(20), 1.9, 2.1);
            Assert.True(Enumerable.Range(40, 60).Any(i => SupportArea(i) > 2.2));
        }

        [Fact]
        public void A_resin_print_duplicated_across_the_plate_holds_each_copy_in_every_layer()
        {
            var (tab, meshes) = ResinTab();
            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));
            // As the preview service keeps it for DuplicateZCode.
            Jobs.Cancellation.IJobCancellation duplicator = new ParallelSlicing.LayerSlicer(tab.Printer, tab.OriginalResinLayers);

            var copies = (LayerSerialization.LayerRecord[])duplicator.GenerateShiftedLayers(2, 3, out var moves);

            Assert.Equal(3, moves.Length);
            Assert.Equal(tab.OriginalResinLayers.Select(l => (l.Index, l.Height)), copies.Select(l => (l.Index, l.Height)));
            var middle = copies[copies.Length / 2].Contours.Single(c => c.Type() == ContourKind.Model);
            Assert.Equal(3, middle.Count);
            Assert.InRange(Math.Abs(PolygonGeometry.PolygonExtensions.Area(middle)) / 1e14, 294, 306);
            // Copies 2 mm apart: no two squares overlap.
            var squares = middle.Select(p => (MinX: p.Min(q => q.X), MinY: p.Min(q => q.Y))).ToList();
            Assert.All(squares.SelectMany((a, i) => squares.Skip(i + 1).Select(b => (a, b))),
                pair => Assert.True(Math.Abs(pair.a.MinX - pair.b.MinX) >= 1.2e8 - 1e5 || Math.Abs(pair.a.MinY - pair.b.MinY) >= 1.2e8 - 1e5));
        }

        [Fact]
        public void Height_areas_set_the_layer_thickness_below_their_threshold()
        {
            var (tab, meshes) = ResinTab();
            tab.HeightAreas = new List<HeightArea> { new HeightArea(0.05f, 5f), new HeightArea(0.1f, 100f) };

            Assert.Null(Run(new ResinSliceWorker(meshes, tab)));

            Assert.Equal(150, tab.ResinLayers.Length);
            Assert.All(tab.ResinLayers.Take(100), l => Assert.Equal(0.05f, l.LayerThickness));
            Assert.All(tab.ResinLayers.Skip(100), l => Assert.Equal(0.1f, l.LayerThickness));
            Assert.Equal(9.9f, tab.ResinLayers[^1].Height, 3);
        }

        [Fact]
        public void A_model_too_thin_for_two_layers_or_taller_than_the_printer_is_refused_as_a_known_error()
        {
            var (tab, _) = ResinTab();
            var faces = TestMeshes.CubeFaces.Select(f => new TriangleIndices(f[0], f[1], f[2])).ToList();
            var flat = new MeshTopology(TestMeshes.CubePoints(0.01, 20, 20), faces);
            var tall = new MeshTopology(TestMeshes.CubePoints(10, 20, 20).Select(p => new Point3(p.X, p.Y, p.Z * (tab.Printer.BuildPlatform().Z + 5) / 10)).ToList(), faces);

            foreach (var model in new[] { flat, tall })
            {
                var error = Run(new ResinSliceWorker(new List<MeshTopology> { model }, tab));

                Assert.NotNull(error);
                Assert.Single(error.Data.Keys.Cast<object>());
                Assert.Null(tab.ResinLayers);
            }
        }

        [Fact]
        public void A_cancelled_resin_slice_ends_without_error_and_without_layers_for_the_preview()
        {
            var (tab, meshes) = ResinTab();

            var error = Run(new ResinSliceWorker(meshes, tab), worker => worker.CancelAsync());

            Assert.Null(error);
            Assert.Null(tab.OriginalResinLayers);
        }
    }
}
