using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.State;
using PolygonPaths;
using LongGeometry;
using PolygonSets;
using Melvidor.Data;
using Melvidor.View.Implementations;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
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
        public void Slicing_a_cube_for_an_FDM_printer_stops_at_the_print_request()
        {
            Slice();

            // The print request's default firmware version is a hidden text, which Version can't
            // parse: the page's slice job ends there, logged as the page logs a failed job.
            string log = Melvidor.Tests.Configuration.Pages.ErrorLog(_tab.GetAppEnvironment().AppDataPath);
            Assert.Contains("System.ArgumentException", log);
            Assert.Contains("PrintRequestBuilder.SetFirmwareVersion", log);
            Assert.Null(_tab.Slices);
        }

        [Fact]
        public void An_empty_plate_is_not_sliced()
        {
            _tab.Models.Clear();

            Slice();

            // No slice job starts (its start time stays unset), so none stops at the print request
            // and the page logs no failed job.
            Assert.Equal(0, _tab.GetElapsedTicks());
            Assert.False(Directory.Exists(Path.Combine(_tab.GetAppEnvironment().AppDataPath, "CefError")));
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

            // The page's slice stops at the print request, so the tab's layers are sliced and the support
            // layers built here as the slicing worker does, on the settings SliceJob prepares.
            _tab.Settings.LoadAndPrepareConfig(null, null, false, false);
            new SlicePreparation.SliceProcessor(SliceJobs.SliceJob.PrepareModels(_tab), _tab, _ => { }).ProcessSlices(CancellationToken.None);
            var generator = FdmSupportSelection.SupportBuilder.CreateSupportGenerator(_tab, new System.ComponentModel.BackgroundWorker { WorkerReportsProgress = true });
            var supports = generator.GenerateSupports(SliceJobs.SliceJob.PrepareModels(_tab), _tab.Slices.Select(s => (PrintInfill.InfillGenerator)s.Clone()).ToList());

            // Support under the plate's overhang (a 2 mm square 6 to 8 mm off the post's axis) in the layers below it, none in its top layer.
            var underOverhang = new PolygonSet(0) { new Polygon2 { new LongPair((cx + 6) * 1e7, (cy + 6) * 1e7), new LongPair((cx + 8) * 1e7, (cy + 6) * 1e7), new LongPair((cx + 8) * 1e7, (cy + 8) * 1e7), new LongPair((cx + 6) * 1e7, (cy + 8) * 1e7) } };
            bool Supported(int layer) => System.Math.Abs(PolygonGeometry.PolygonExtensions.Area(global::Geometry.Polygons.PolygonExtensions.Difference(underOverhang, supports[layer].GetOuterExtent() ?? new PolygonSet(0), Clipper2Lib.FillRule.NonZero))) < 3.9e14;
            Assert.True(Supported(2) && Supported(supports.Count / 3));
            Assert.False(Supported(supports.Count - 1));
        }

        // The commands the worker hands to SliceJob's recorder, whose Z-code document can't be made with the stand-ins.
        private sealed class Moves : Printing.Commands.IPrintCommands
        {
            public readonly List<Naming.Models.GCodeCommand> All = new();
            public void ApplyProfile(int? lineOrder, double? x = null, double? y = null, double? FeedrateRatio = null, int? speed = null, double? extruder1TempInC = null, Printing.Enums.ContourType cooling = Printing.Enums.ContourType.Unknown, int? retract = null, double? extrudingEnergyMul = null, double? travelingEnergyMul = null, double? flow = null, byte? layerType = null, int? wait = null) => throw new NotSupportedException();
            public void SetLabel(string text) => throw new NotSupportedException();
            public void SetLabel(Naming.Models.GCodeCommand obj) => All.Add(obj);
        }

        [Fact]
        public void The_FDM_worker_prints_a_box_and_a_many_sided_prism_beside_it_on_every_layer()
        {
            // Placed as the page places them: a 15 x 15 x 8 mm box centred at (30, 30), a prism of 32 sides and 6 mm radius,
            // as high, at (50, 30), whose rounded outline is not the same on every layer. Here a skin line is cut off at the
            // outline, and the cut keeps the line's column.
            double cx = 40;
            _tab.Models[0] = new Model3(Melvidor.Tests.Models.TestMeshes.CubePoints(15).Select(p => new Point3(p.X, p.Y, p.Z * 8 / 15)).ToList(), Melvidor.Tests.Models.TestMeshes.CubeFaces.SelectMany(f => f));
            _tab.Models.Add(Melvidor.Tests.Models.TestMeshes.Prism(32, 6, 8, 0, 0));
            foreach (var (model, x) in _tab.Models.Zip(new[] { cx - 10, cx + 10 }))
            {
                model.CenterMesh();
                model.Move = new Point3(x, 30, 4);
            }
            _tab.Settings.LoadAndPrepareConfig(null, null, false, false);
            var moves = new Moves();

            Assert.Null(Melvidor.Tests.Resin.ResinSliceTests.Run(new FdmSlicing.SlicingWorker(SliceJobs.SliceJob.PrepareModels(_tab), _tab), null, moves));

            // The extruding moves of each layer (each height the head goes to; the raft's, then the models' 79): some over each model.
            double z = 0;
            var layers = moves.All.Select(m => (Z: z = m.ZPosition ?? z, Move: m)).Where(m => m.Move.XPosition != null && m.Move.ExtruderPosition != null).GroupBy(m => m.Z).ToList();
            Assert.True(layers.Count > 79);
            Assert.All(layers, l => Assert.True(l.Any(m => m.Move.XPosition < cx) && l.Any(m => m.Move.XPosition > cx)));
        }

        [Fact]
        public void In_vase_mode_the_outside_of_the_wall_winds_round_the_prism_one_corner_at_a_time()
        {
            // An 8-sided prism, 4 mm high and 6 mm in radius, printed as a vase: past the solid bottom, each layer's
            // outline is one lap whose height climbs by a layer.
            var model = Melvidor.Tests.Models.TestMeshes.Prism(8, 6, 4, 0, 0);
            model.CenterMesh();
            model.Move = new Point3(40, 30, 2);
            _tab.Models[0] = model;
            _tab.Settings.ShellSpiral = true;
            _tab.Settings.LoadAndPrepareConfig(null, null, false, false);
            var moves = new Moves();

            Assert.Null(Melvidor.Tests.Resin.ResinSliceTests.Run(new FdmSlicing.SlicingWorker(SliceJobs.SliceJob.PrepareModels(_tab), _tab), null, moves));

            // The climbing moves on the outside (more than 5.5 mm off the axis), away from the bottom and the top: each turns
            // on round the axis, the same way, by at most one corner (45 degrees).
            var angles = moves.All.Where(m => m.XPosition != null && m.YPosition != null && m.ZPosition != null && Math.Sqrt(Math.Pow(m.XPosition.Value - 40, 2) + Math.Pow(m.YPosition.Value - 30, 2)) > 5.5)
                .Select(m => Math.Atan2(m.YPosition.Value - 30, m.XPosition.Value - 40)).ToList();
            var turns = angles.Zip(angles.Skip(1), (a, b) => Math.IEEERemainder(b - a, 2 * Math.PI) * 180 / Math.PI).Skip(20).SkipLast(20).ToList();
            Assert.True(turns.Count > 100);
            Assert.True(turns.All(t => t > 0 && t < 46) || turns.All(t => t < 0 && t > -46));
        }

        [Fact]
        public void A_plate_thinner_than_the_bottom_shell_is_sliced_with_shell_infill()
        {
            // A 20 x 20 mm plate 0.4 mm thick: fewer layers than the configuration's bottom shell layers.
            _tab.Models[0] = new Model3(Melvidor.Tests.Models.TestMeshes.CubePoints(20).Select(p => new Point3(p.X, p.Y, p.Z * 0.4 / 20)).ToList(), Melvidor.Tests.Models.TestMeshes.CubeFaces.SelectMany(f => f));
            _tab.Models[0].CenterMesh();
            _tab.Models[0].Move = new Point3(40, 30, 0.2);
            _tab.Settings.Infill = _tab.Settings.Infills.First(i => i.Id == StringResources.StringTable.GetMessage(24916));
            _tab.Settings.LoadAndPrepareConfig(null, null, false, false);
            var moves = new Moves();

            Assert.Null(Melvidor.Tests.Resin.ResinSliceTests.Run(new FdmSlicing.SlicingWorker(SliceJobs.SliceJob.PrepareModels(_tab), _tab), null, moves));
            Assert.Contains(moves.All, m => m.XPosition != null && m.ExtruderPosition != null);
        }
    }
}
