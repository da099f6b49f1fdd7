using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.State;
using ELcJaEoqKCc3ESQC2ZE;
using LongGeometry;
using q2Y498olAMdW7c1wITg;
using Melvidor.Data;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using PrintJobs2;
using PrinterCatalog;
using WebBridge;
using Xunit;

namespace Melvidor.Tests.Slicing
{
    /// <summary>
    /// The preview page service reached as the page reaches it (ServiceResolver over the program's
    /// services) on one FDM project tab holding a 10 mm cube.
    /// </summary>
    public class SlicePageTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider _services;
        private readonly PrintProject _tab;

        public SlicePageTests()
        {
            Melvidor.Tests.Configuration.Catalogs.Load();
            // The server clients the preview service's notifications pull in need addresses, though nothing is sent.
            _services = ProgramServices.Build(_dir, new[] { "56328", "57170", "57364", "56666" }.ToDictionary(key => key, _ => "http://127.0.0.1:9/"));
            _tab = ProgramServices.OpenTab(_services);
            _tab.Settings.AutomaticSupport = false;
            var cube = Melvidor.Tests.Models.TestMeshes.Cube(10);
            cube.CenterMesh();
            cube.Move = new Point3(_tab.Printer.BuildPlatform().X / 2, _tab.Printer.BuildPlatform().Y / 2, 5);
            _tab.Models.Add(cube);
        }

        public void Dispose()
        {
            _services.Dispose();
            try
            {
                Directory.Delete(_dir, true);
            }
            catch (IOException)
            {
            }
        }

        private object Call(string method, Dictionary<string, object> args) =>
            new ServiceResolver(_services).GetService("ProjectPreviewService", DispatchProxy.Create<IWebBridge, Melvidor.Tests.Configuration.Pages.Page>()).Invoke(method, args);

        /// <summary>Slice as the page's slice button calls it, and wait while the tab slices.</summary>
        private void Slice()
        {
            Call("Slice", new Dictionary<string, object>
            {
                ["material"] = "", ["supportMaterial"] = null, ["nozzleDiameter"] = null, ["layerThickness"] = null, ["path"] = "", ["sn"] = "", ["deviceId"] = "", ["name"] = "", ["isPrintOnDevice"] = false,
            });
            for (int i = 0; i < 1200 && _tab.Slicing; i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void Slicing_a_cube_for_an_FDM_printer_gives_its_layers_with_closed_outlines_and_infill_inside()
        {
            Slice();

            // One layer per layer thickness of the 10 mm cube.
            Assert.InRange(_tab.Slices.Length, 10 / _tab.Configuration.SliceThickness - 2, 10 / _tab.Configuration.SliceThickness + 1);
            Assert.All(_tab.Slices, layer =>
            {
                // Grid units are 1e7 per millimetre: one 10 mm square, and infill area inside it.
                var outline = Assert.Single(layer.GetOutline());
                Assert.InRange(System.Math.Abs(PolygonGeometry.PolygonExtensions.Area(layer.GetOutline())), 0.99e16, 1.01e16);
                Assert.True(layer.GetHasFillArea());
                Assert.Empty(global::Geometry.Polygons.PolygonExtensions.Difference(layer.GetFillArea(), layer.GetOutline(), PolyFillType.ClipType.NonZero));
            });
        }
    
        [Theory]
        [InlineData("empty plate")]
        [InlineData("model off the platform")]
        public void An_empty_plate_or_a_model_off_the_platform_is_not_sliced(string plate)
        {
            if (plate == "empty plate")
                _tab.Models.Clear();
            else
            {
                // Scaled to the platform (as the settings may ask), the cube's corner still lies past its edge.
                _tab.Models[0].Move = new Point3(_tab.Printer.BuildPlatform().X, _tab.Printer.BuildPlatform().Y / 2, 5);
                _tab.Settings.AutoScaleModelsEnabled = true;
            }

            Slice();

            Assert.Null(_tab.Slices);
            Assert.Null(_tab.ZCode);
        }

        [Fact]
        public void A_slice_stopped_from_the_page_leaves_no_layers()
        {
            var page = new ServiceResolver(_services).GetService("ProjectPreviewService", DispatchProxy.Create<IWebBridge, Melvidor.Tests.Configuration.Pages.Page>());

            // The page's stop button, pressed again and again while the slice call runs.
            var slicing = System.Threading.Tasks.Task.Run(() => Slice());
            while (!slicing.IsCompleted)
                page.Invoke("StopSlicing", new Dictionary<string, object>());

            Assert.False(_tab.Slicing);
            Assert.Null(_tab.Slices);
            Assert.Null(_tab.ZCode);
        }

        [Fact]
        public void Automatic_support_stands_under_the_overhang_of_a_plate_on_a_post()
        {
            // A 20 x 20 x 2 mm plate 10 mm up on a 4 x 4 mm post, centred on the platform.
            var model = Melvidor.Tests.Models.TestMeshes.PlateOnPost(2);
            double cx = _tab.Printer.BuildPlatform().X / 2, cy = _tab.Printer.BuildPlatform().Y / 2;
            model.Move = new Point3(cx, cy, 6);
            _tab.Models[0] = model;
            _tab.Settings.AutomaticSupport = true;

            Slice();
            // The slice ends before the tab gets its Z-code (the layer records need the hidden G-code
            // texts), so the support layers are built here from the tab's layers as the slicing worker does.
            var generator = SupportGeneration8.SupportBuilder.CreateSupportGenerator(_tab, new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true });
            var supports = generator.GenerateSupports(Slicing6.SliceJob.PrepareModels(_tab), _tab.Slices.Select(s => (PrintInfill.InfillGenerator)s.Clone()).ToList());

            // Support under the plate's overhang (a 2 mm square 6 to 8 mm off the post's axis) in the layers below it, none in its top layer.
            var underOverhang = new PolygonSet(0) { new Polygon2 { new LongPair((cx + 6) * 1e7, (cy + 6) * 1e7), new LongPair((cx + 8) * 1e7, (cy + 6) * 1e7), new LongPair((cx + 8) * 1e7, (cy + 8) * 1e7), new LongPair((cx + 6) * 1e7, (cy + 8) * 1e7) } };
            bool Supported(int layer) => System.Math.Abs(PolygonGeometry.PolygonExtensions.Area(global::Geometry.Polygons.PolygonExtensions.Difference(underOverhang, supports[layer].GetOuterExtent() ?? new PolygonSet(0), PolyFillType.ClipType.NonZero))) < 3.9e14;
            Assert.True(Supported(2) && Supported(supports.Count / 3));
            Assert.False(Supported(supports.Count - 1));
        }

        /// <summary>
        /// The tab's Z-code as the slicer writes it: the brim section, a feed rate and the model's extruder, then per layer its start
        /// record and a square of outline moves extruding 1 mm each (absolute E) 0.2 mm up each time.
        /// </summary>
        private void SetZCode(int layers, int first = 0)
        {
            var file = new Validation.Models.PrintFile((Pipelines.Chains.IChain)null) { Header = PrintRequests.PrintRequestBuilder.BuildRequest(_tab) };
            var size = _tab.Printer.PrinterKind();
            var records = new List<BinaryPacking.IBinaryPacked> { new ByteEnumMessages.ByteEnumMessage((byte)Printing.Sections.SectionKind.BrimStart), new Messaging.Integers.IntegerMessage(1800), new Messages.Byte.ByteMessage((byte)_tab.Configuration.ES_ExtruderNrModel) };
            int e = 0;
            for (int i = first; i < layers; i++)
            {
                records.Add(new Messages.Index.IndexMessage(i));
                int z = (int)((i - first + 1) * 0.2 * size.Right);
                foreach (var (x, y) in new[] { (95, 95), (105, 95), (105, 105), (95, 105), (95, 95) })
                    records.Add(new Messaging.Optional.OptionalFieldsMessage(Printing.Enums.ContourType.ModelContour, x * size.Left, y * size.Top, z, e += size.Margin));
            }
            file.SetLayers(records);
            _tab.ZCode = file;
            _tab.SetZCodeDocument(file);
        }

        private void WaitWhile(Func<bool> busy)
        {
            for (int i = 0; i < 1200 && busy(); i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void The_preview_of_a_ZCode_holds_each_layer_with_its_outline_paths()
        {
            SetZCode(5);

            Call("DisplayZCode", new Dictionary<string, object> { ["isFromFile"] = false });
            WaitWhile(() => _tab.GetResinProfile() == null || _tab.GetSliceSession().IsWorkerBusy());

            var layers = _tab.GetResinProfile().GetLayers();
            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, layers.Select(l => l.GetLayerIndex()));
            Assert.All(layers, l => Assert.Single(l.GetLayers()[Printing.Enums.ContourType.ModelContour]));
            // The running print time and material use grow layer by layer.
            Assert.True(layers.Last().GetFeedRate() > layers.First().GetFeedRate());
            Assert.True(layers.Last().GetFilamentSettings()[Melvidor.ZCode.Implementation.Calculators.FilamentType.Material].GetCoefficient1() > layers.First().GetFilamentSettings()[Melvidor.ZCode.Implementation.Calculators.FilamentType.Material].GetCoefficient1());
        }

        [Fact]
        public void The_preview_resimulation_stacks_a_raised_copy_of_the_layers_for_each_further_entry()
        {
            // A raft layer (index -1) and three model layers, each starting with a travel to its height.
            SetZCode(3, first: -1);
            var records = _tab.ZCode.GetLayers();
            for (int i = records.Count - 1; i >= 0; i--)
                if (records[i] is Messages.Index.IndexMessage)
                    records.Insert(i + 1, new NullableMessages.NullableMessage(Printing.Enums.ContourType.Jump, null, null, ((Messaging.Optional.OptionalFieldsMessage)records[i + 1]).Tertiary));

            // As SlicingController.ApplyLayerSlicing builds it on a finished slice.
            var result = (Validation.Models.PrintFile)new LayerSlicing.LayerSlicer(_tab.ZCode, _tab.Configuration.NozzleDiameter / 2f, _tab.GetAppEnvironment().IsDatabaseAccessible(), true, _tab.Configuration.R_LiftZHeight).ComputeResult(new List<int> { 210, 200 });

            var moves = result.GetLayers().OfType<Messaging.Optional.OptionalFieldsMessage>().ToList();
            // The raft once, the model layers twice, five moves a layer.
            Assert.Equal(7, result.GetLayers().Count(r => r is Messages.Index.IndexMessage));
            Assert.Equal(35, moves.Count);
            Assert.True(moves.Last().Tertiary > _tab.ZCode.GetLayers().OfType<Messaging.Optional.OptionalFieldsMessage>().Max(m => m.Tertiary));
        }

        [Fact]
        public void A_ZCode_is_duplicated_across_the_plate()
        {
            SetZCode(3);
            Call("DisplayZCode", new Dictionary<string, object> { ["isFromFile"] = false });
            WaitWhile(() => _tab.GetLayerSettings() == null || _tab.GetSliceSession().IsWorkerBusy());
            int before = _tab.ZCode.GetLayers().Count(r => r is Messaging.Optional.OptionalFieldsMessage);

            Assert.True((int)Call("GetMaximumNumberOfPrints", new Dictionary<string, object> { ["offset"] = 5.0 }) > 2);
            Call("DuplicateZCode", new Dictionary<string, object> { ["offset"] = 5.0, ["times"] = 2 });
            WaitWhile(() => _tab.ReplicateMoveVectors.Length < 2);

            Assert.Equal(2, _tab.ReplicateMoveVectors.Length);
            Assert.True(_tab.ZCode.GetLayers().Count(r => r is Messaging.Optional.OptionalFieldsMessage) >= 2 * before);
        }
    }
}
