using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using App.FilamentProfiles;
using PolygonPaths;
using Layers;
using LayerSerialization;
using LongGeometry;
using Melvidor.Printers.Enums;
using Melvidor.Tests.Models;
using Melvidor.View.Implementations;
using Melvidor.ZCode.Implementation.Calculators;
using Microsoft.Extensions.DependencyInjection;
using ModelDisplay;
using Operations;
using PrintProjects;
using PrinterCatalog;
using PolygonSets;
using WebBridge;
using Xunit;
using ZCodeExport;

namespace Melvidor.Tests.ZCode
{
    /// <summary>
    /// The sliced resin print written to other makes' files: the project file service reached through
    /// the bridge as the page calls it, on a tab as slicing and the preview leave it (resin layers of two
    /// 10 mm squares, three slices, and the preview's time and material per layer). The Z-code files
    /// and the G-code export need the Z-code document, which stops at its signature block (ZCodeFileTests).
    /// </summary>
    public class PrintFileOutputTests : IDisposable
    {
        private const long Mm = 10000000;
        private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly ServiceProvider _services;
        private readonly PrintProject _tab;
        private readonly ProjectPageTests.PageBridge _page = ProjectPageTests.PageBridge.Create();

        public PrintFileOutputTests()
        {
            Melvidor.Tests.Configuration.Catalogs.Load();
            _services = ProgramServices.Build(_dir);
            _tab = ProgramServices.OpenTab(_services, fdmPrinter: false);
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

        private object Call(string service, string method, Dictionary<string, object> args) =>
            new ServiceResolver(_services).GetService(service, (IWebBridge)(object)_page).Invoke(method, args);

        private void UsePrinter(Func<Printing.Models.PrinterBase, bool> which)
        {
            _tab.Printer = _services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(which);
            _tab.Settings = _tab.Printer.CurrentSettings();
        }

        private void SliceResin()
        {
            // Two squares, X 2 to 12 and 52 to 62 mm.
            var squares = new[] { 2, 52 }.Select(x => new Polygon2(new[] { new LongPair(x * Mm, 10 * Mm), new LongPair((x + 10) * Mm, 10 * Mm), new LongPair((x + 10) * Mm, 20 * Mm), new LongPair(x * Mm, 20 * Mm) }));
            _tab.ResinLayers = Enumerable.Range(0, 3).Select(i => new LayerRecord(i, (i + 1) * 0.05f, null,
                new List<ContourLayer> { new ContourLayer(ItemKind.ContourKind.Model, new PolygonSet(squares)) }, 0.05f, 5000, 0)).ToArray();
            var plan = new ModelDisplayInfo();
            for (int i = -1; i < 3; i++)
            {
                var layer = plan.AddLayer();
                layer.SetLayerIndex(i);
                layer.SetFeedRate(10 * (i + 1));
                layer.SetFilamentSettings(new Dictionary<FilamentType, FilamentProfile> { [FilamentType.Material] = new FilamentProfile(FilamentType.Material, 0.1 * (i + 1), 0.2, 0.3, 0) });
            }
            _tab.SetResinProfile(plan);
            _tab.SetResinReportJson(new Melvidor.Printers.JsonSerializationClasses.ResinReportToJson { MaterialType = "resin" });
        }

        private void SaveZCode(string path, bool exportGCode = false)
        {
            Call("ProjectFileService", "SaveZCode", new() { ["report"] = "{}", ["exportToTxt"] = false, ["path"] = path, ["exportGCode"] = exportGCode });
            for (int i = 0; i < 200 && !_page.Events.Any(e => e.Json.Contains("LOC_SAVING")) && !File.Exists(path); i++)
                Thread.Sleep(50);
            Thread.Sleep(200);
        }

        [Fact]
        public void ResinPrinterOfAnotherMakeGetsAFileOfItsFormatHoldingEveryLayer()
        {
            _tab.Printer = _services.GetRequiredService<ProfileSourceBase>().ListProfiles().First();
            Call("HomeNewProjectService", "AddNewPrinter", new() { ["printerName"] = "Resin A", ["printingVolumeX"] = 64.0, ["printingVolumeY"] = 36.0, ["printingVolumeZ"] = 150.0, ["resolutionX"] = 256, ["resolutionY"] = 144, ["fileFormat"] = (int)ResinFileFormat.Photon });
            UsePrinter(p => p.Model == "Resin A");
            SliceResin();
            var path = Path.Combine(_dir, "cube.photon");

            SaveZCode(path);

            var file = File.ReadAllBytes(path);
            Assert.Equal(0x12FD0019u, BitConverter.ToUInt32(file, 0));
            Assert.Equal(3, BitConverter.ToInt32(file, 68));
            for (int layer = 0, table = BitConverter.ToInt32(file, 64); layer < 3; layer++, table += 36)
            {
                Assert.Equal((layer + 1) * 0.05f, BitConverter.ToSingle(file, table));
                // Run-length bytes: the pixel in bit 7, the run in the rest; 4 pixels a millimetre.
                var runs = file.Skip(BitConverter.ToInt32(file, table + 12)).Take(BitConverter.ToInt32(file, table + 16)).ToArray();
                Assert.Equal(256 * 144, runs.Sum(b => b & 0x7F));
                Assert.Equal(2 * 40 * 40, runs.Where(b => b >= 0x80).Sum(b => b & 0x7F));
                // The 64 mm side runs along the 256 pixels: a frame 144 pixels wide, its columns along Y from the right
                // edge, its rows along X. Each square's 40 by 40 pixels are lit.
                var lit = runs.SelectMany(b => Enumerable.Repeat(b >= 0x80, b & 0x7F)).ToArray();
                Assert.All(new[] { 2, 52 }, x => Assert.Equal(40 * 40, Enumerable.Range(4 * x, 40).Sum(row => Enumerable.Range(144 - 4 * 20, 40).Count(column => lit[row * 144 + column]))));
            }
        }

        [Fact]
        public void ZipFormatsHoldAnImageALayer()
        {
            UsePrinter(p => p.IsResin);
            SliceResin();
            var images = Enumerable.Range(0, 3).Select(i => (Operation)new ByteCommands.ByteOperation(new[] { new byte[] { 137, 80, (byte)i } })).ToList();
            // Each format adds its own entries to the images: a manifest; two resources and a run
            // file; a manifest and a printer file.
            foreach (var (exporter, entries) in new (ResinExport.IResinExporter, int)[] { (new App.ResinZipExport.ZipArchiveExporter(), 4), (new ResinExport.ResinZipExporter(), 6), (new XmlManifestZipExport.ZipResinExporter(), 5) })
            {
                var path = Path.Combine(_dir, exporter.GetType().Name + ".zip");

                Assert.True(exporter.Save(path, images, _tab.ResinLayers, _tab.ResinConfiguration, _tab.Printer, _tab.GetResinProfile()));

                using var zip = ZipFile.OpenRead(path);
                Assert.Equal(entries, zip.Entries.Count);
                var layers = zip.Entries.Where(e => e.Length == 3).Select(e => { using var s = e.Open(); return new BinaryReader(s).ReadBytes(3)[2]; });
                Assert.Equal(new byte[] { 0, 1, 2 }, layers);
            }
        }

        [Fact]
        public void ZCodeXArchiveKeepsTheLayersBesideTheResinSettings()
        {
            SliceResin();
            // WriteResinZCodeX adds the layer bundle, then the resin settings; LoadZCode reads both back.
            var written = new ZipStorage.ZipFileStorage();
            written.AddItem(new MessagePackLayers.LayerBundle(_tab.ResinLayers, new List<int> { 1 }));
            written.AddItem(new ResinJson.ResinMetadataJson(new Melvidor.ZCode.Implementation.ZCodex.ResinMetadata { LayerThickness = 0.05f }));
            var file = new MemoryStream();
            Assert.True(written.Save(file));
            var read = new ZipStorage.ZipFileStorage();
            Assert.True(read.Load(new MemoryStream(file.ToArray())));

            Assert.Equal(3, read.GetItem2222(new MessagePackLayers.LayerBundle()).GetLayers().Length);
            Assert.Equal(0.05f, read.GetItem2222(new ResinJson.ResinMetadataJson()).ResinMetadata.LayerThickness);
        }
    }
}
