using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using App.FilamentProfiles;
using ELcJaEoqKCc3ESQC2ZE;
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
using PrintJobs2;
using PrinterCatalog;
using q2Y498olAMdW7c1wITg;
using WebBridge;
using Xunit;
using ZCodeExport;

namespace Melvidor.Tests.ZCode
{
    /// <summary>
    /// The sliced print written to its files and read back: the project file service reached through
    /// the bridge as the page calls it, on a tab as slicing and the preview leave it (commands from
    /// the program's CommandRecorder; resin layers of a 10 mm square, three slices, and the
    /// preview's time and material per layer).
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
            var square = new Polygon2(new[] { new LongPair(20 * Mm, 10 * Mm), new LongPair(30 * Mm, 10 * Mm), new LongPair(30 * Mm, 20 * Mm), new LongPair(20 * Mm, 20 * Mm) });
            _tab.ResinLayers = Enumerable.Range(0, 3).Select(i => new LayerRecord(i, (i + 1) * 0.05f, null,
                new List<ContourLayer> { new ContourLayer(ItemKind.ContourKind.Model, new PolygonSet(new[] { square })) }, 0.05f, 5000, 0)).ToArray();
            var plan = new ModelDisplayInfo();
            for (int i = -1; i < 3; i++)
            {
                var layer = plan.AddLayer();
                layer.SetLayerIndex(i);
                layer.SetFeedRate(10 * (i + 1));
                layer.SetFilamentSettings(new Dictionary<FilamentType, FilamentProfile> { [FilamentType.Material] = new FilamentProfile(FilamentType.Material, 0.1 * (i + 1), 0.2, 0.3, 0) });
            }
            _tab.SetResinProfile(plan);
            _tab.ZCode = new Validation.Models.PrintFile();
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
                Assert.Equal(40 * 40, runs.Where(b => b >= 0x80).Sum(b => b & 0x7F));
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
            foreach (var (exporter, entries) in new (ResinExport.IResinExporter, int)[] { (new App.ResinZipExport.ZipArchiveExporter(), 4), (new ResinExport.ResinZipExporter(), 6), (new ResinExport2.ZipResinExporter(), 5) })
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
        public void AFileFromANewerProgramOrNoArchiveIsRefused()
        {
            UsePrinter(p => p.IsResin);
            SliceResin();
            _tab.SetPrintNotes(new List<Operation>());
            var archive = new BinaryZipStorage.BinaryZipFileStorage();
            archive.WriteZCode(_tab);
            var header = archive.GetItem2222(new MetadataBinding.MetadataContainer(ZCodeType.ZCodeX2));
            header.GetMetadata().SoftwareVersion = "9.0.0.0";
            archive.AddItem(header);
            var file = new MemoryStream();
            archive.Save(file);

            var newer = Assert.Throws<NotSupportedException>(() => new BinaryZipStorage.BinaryZipFileStorage().LoadZCode(_tab, _services, new MemoryStream(file.ToArray())));
            Assert.Equal("9.0.0.0", newer.Message);

            var notAnArchive = new ZipStorage.ZipFileStorage();
            Assert.False(notAnArchive.Load(new MemoryStream(new byte[] { 1, 2, 3, 4 })));
            Assert.IsType<InvalidDataException>(notAnArchive.LastError);
            Assert.Throws<KeyNotFoundException>(() => new ZipStorage.ZipFileStorage().LoadZCode(_tab, _services, new MemoryStream(new byte[] { 1, 2, 3, 4 })));
        }

        [Fact]
        public void FilamentPrintExportsAsGCodeALineACommand()
        {
            UsePrinter(p => !p.IsResin);
            var header = new SliceData.DocumentHeader();
            header.SetHardwareVersion(_tab.Printer.HardwareVersion);
            var recorder = new CommandRecording.CommandRecorder(_tab.Printer.PrinterKind(), header, _tab.Printer.HardwareVersion);
            recorder.ApplyProfile(28);
            // The section marker the printer controller writes (M70 with the section in T).
            recorder.SetLabel(new Naming.Models.GCodeCommand(false, null, mCode: 70, tool: (byte)Printing.Sections.SectionKind.BrimStart));
            recorder.ApplyProfile(1, 10, 10, 0.2, 3000, null, Printing.Enums.ContourType.ModelContour);
            recorder.ApplyProfile(1, 20, 10, null, null, 1, Printing.Enums.ContourType.ModelContour);
            _tab.ZCode = recorder.Document;
            _tab.SetResinProfile(new ModelDisplayInfo());
            var path = Path.Combine(_dir, "cube.gcode");

            SaveZCode(path, exportGCode: true);

            Assert.Equal((byte)Printing.Sections.SectionKind.BrimStart, Assert.Single(recorder.Document.GetLayers().OfType<ByteEnumMessages.ByteEnumMessage>()).GetKind());
            Assert.Equal(recorder.Document.GetLayers().Count, File.ReadAllLines(path).Length);
            Assert.True(_tab.ZCode.Header.GetMaterialUsage() > 0);
        }

        [Fact]
        public void FilamentRecordsComeBackFromTheBinaryArchiveWithItsHeaderSections()
        {
            UsePrinter(p => !p.IsResin);
            var recorder = new CommandRecording.CommandRecorder(_tab.Printer.PrinterKind(), null, _tab.Printer.HardwareVersion);
            recorder.ApplyProfile(28);
            recorder.ApplyProfile(1, 20, 10, 0.2, 3000, 1, Printing.Enums.ContourType.ModelContour);
            var archive = new BinaryZipStorage.BinaryZipFileStorage();
            archive.AddItem(new RecordStreams.RecordCollection(recorder.Document.GetLayers()));
            archive.AddItem(StringResources.StringTable.GetMessage(87080), new byte[] { 7, 8 });
            var file = new MemoryStream();
            archive.Save(file);

            var read = new BinaryZipStorage.BinaryZipFileStorage();
            Assert.True(read.Load(new MemoryStream(file.ToArray())));

            Assert.Equal(new byte[] { 7, 8 }, read.GetItem2222(StringResources.StringTable.GetMessage(87080)));
            Assert.Empty(read.GetItem2222(StringResources.StringTable.GetMessage(87148)));
            Assert.Equal(recorder.Document.GetLayers().Select(r => r.ToBytes(true)), read.GetItem2222(new RecordStreams.RecordCollection()).GetRecords().Select(r => r.ToBytes(true)));
        }
    }
}
