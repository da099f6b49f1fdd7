using System;
using System.Buffers;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Melvidor.Settings.Implementations;
using Melvidor.Tests.Configuration;
using MeshColors;
using PrintJobs;
using ResinSlicing;
using Xunit;

namespace Melvidor.Tests.Resin
{
    [Collection(nameof(Catalogs))]
    public class ResinArchiveTests
    {
        [Fact]
        public void A_sliced_resin_print_written_to_its_zcode_archive_loads_back_to_the_same_layers()
        {
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var (tab, meshes) = ResinSliceTests.ResinTab(pages);
            // Ten 1 mm layers keep the archive's full-size layer images few.
            tab.ResinConfiguration.SliceThickness = 1f;
            Assert.Null(ResinSliceTests.Run(new ResinSliceWorker(meshes, tab)));
            // What the slice job and the preview leave on the tab: the print's header, the layer plan and the layer images.
            tab.ZCode = new CommandRecording.CommandRecorder(tab.Printer.PrinterKind(), PrintRequests.PrintRequestBuilder.BuildRequest(tab), tab.Printer.HardwareVersion, null).Document;
            var printJob = new PrintJob();
            printJob.SetPrinter(tab.ZCode);
            printJob.ResinLayers = tab.ResinLayers;
            printJob.SetHardwareVersion(tab.Printer.HardwareVersion);
            printJob.LayerThickness = tab.Settings.LayerThickness;
            printJob.PrintingProfile = tab.Settings.PrintingProfile;
            printJob.SetPauseLayers(new List<int>());
            var colors = Enum.GetValues<MeshColorArea>().Select(a => new ColoredMeshArea((int)a, 255, 1, 2, 3)).ToList();
            tab.SetResinProfile(new ResinPlanning.ResinPrintPlanner(new CancellationTokenSource(), tab.ResinConfiguration, 0, colors).BuildLayerPlan(printJob));
            tab.SetResinReportJson(new Melvidor.Printers.JsonSerializationClasses.ResinReportToJson { MaxLayer = tab.ResinLayers.Length, MaterialId = "1" });
            var canvas = new PixelBuffers.PixelCanvas(tab.Printer.ResinResolution().Width, tab.Printer.ResinResolution().Height, 8);
            tab.SetPrintNotes(tab.ResinLayers.Select(l => SliceRendering.LayerRenderer.RenderLayer(l, tab.ResinConfiguration, tab.Printer,
                ArrayPool<PixelValues.PixelValue>.Create(), canvas, null, (pixels, levels) => new[] { pixels })).ToList());

            var written = new MemoryStream();
            Persistence2.SerializableStore writer = tab.Printer.ZCodeType == Melvidor.Printers.Enums.ZCodeType.ZCodeX ? new ZipStorage.ZipFileStorage() : new BinaryZipStorage.BinaryZipFileStorage();
            ZCodeExport.ZCodeWriterExtensions.WriteZCode(writer, tab, null);
            writer.Save(written);

            var (loaded, _) = ResinSliceTests.ResinTab(pages);
            Persistence2.SerializableStore reader = tab.Printer.ZCodeType == Melvidor.Printers.Enums.ZCodeType.ZCodeX ? new ZipStorage.ZipFileStorage() : new BinaryZipStorage.BinaryZipFileStorage();
            ZCodeExport.ZCodeWriterExtensions.LoadZCode(reader, loaded, pages.Services, new MemoryStream(written.ToArray()), "");

            Assert.Equal(10, loaded.ResinLayers.Length);
            Assert.Equal(tab.ResinLayers.Select(l => (l.Height, l.LayerThickness, l.Revision)), loaded.ResinLayers.Select(l => (l.Height, l.LayerThickness, l.Revision)));
            Assert.Equal(tab.ResinLayers.SelectMany(l => l.Contours.Single().SelectMany(p => p)), loaded.ResinLayers.SelectMany(l => l.Contours.Single().SelectMany(p => p)));
            Assert.Equal(tab.Printer.HardwareVersion, loaded.Printer.HardwareVersion);
        }
    }
}
