using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.State;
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
            _services = ProgramServices.Build(_dir, new[] { "56328", "57170", "57364", "56666" }.ToDictionary(key => key, _ => "http://127.0.0.1:9/"),
                services => global::App.ServiceRegistration.ServiceCollectionExtensions.AddAppServices(services).AddSingleton<Localization.ILocalizationService, ProgramServices.KeysAsTexts>());
            var context = _services.GetRequiredService<IApplicationContext>();
            _tab = new PrintProject(context) { Printer = _services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => !p.IsResin) };
            _tab.Settings = _tab.Printer.CurrentSettings();
            _tab.Settings.AutomaticSupport = false;
            context.SetWindowsById(new Dictionary<int, App.Slicing.Session.ISlicingSession> { [0] = _tab });
            context.SetCurrentWindow(_tab);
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
    
        [Fact]
        public void An_empty_plate_is_not_sliced()
        {
            _tab.Models.Clear();

            Slice();

            Assert.Null(_tab.Slices);
            Assert.Null(_tab.ZCode);
        }

        /// <summary>
        /// The tab's Z-code as the slicer writes it: the brim section, a feed rate and the model's extruder, then per layer its start
        /// record and a square of outline moves extruding 1 mm each (absolute E) 0.2 mm up each time.
        /// </summary>
        private void SetZCode(int layers)
        {
            var file = new Validation.Models.PrintFile((Pipelines.Chains.IChain)null) { Header = PrintRequests.PrintRequestBuilder.BuildRequest(_tab) };
            var size = _tab.Printer.PrinterKind();
            var records = new List<BinaryPacking.IBinaryPacked> { new ByteEnumMessages.ByteEnumMessage((byte)Printing.Sections.SectionKind.BrimStart), new Messaging.Integers.IntegerMessage(1800), new Messages.Byte.ByteMessage((byte)_tab.Configuration.ES_ExtruderNrModel) };
            int e = 0;
            for (int i = 0; i < layers; i++)
            {
                records.Add(new Messages.Index.IndexMessage(i));
                int z = (int)((i + 1) * 0.2 * size.Right);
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
