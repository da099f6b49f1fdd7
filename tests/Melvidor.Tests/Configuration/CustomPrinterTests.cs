using System;
using System.IO;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using Melvidor.Printers.Enums;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// Custom resin printers, added and removed on the home page (HomeNewProjectService) and kept by
    /// the printer list that ServiceRegistration registers (CustomPrinterRepository over PrinterFactory
    /// and CustomPrinterStore).
    /// </summary>
    public class CustomPrinterTests
    {
        /// <summary>
        /// Each call builds a fresh container over the same folder, so what it lists has been read
        /// back from disk.
        /// </summary>
        private static ProfileSourceBase NewRun(string dir) => ProgramServices.Build(dir).GetRequiredService<ProfileSourceBase>();

        [Fact]
        public void APrinterAddedOnTheHomePageIsListedAfterTheBuiltInsAndKeptForTheNextRun()
        {
            // A new folder per test, so no test sees another test's printers.
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var pages = new Pages(dir);
            pages.OpenTab(new PrintProjects.PrintProject(pages.Context));
            // Counted before adding, so the test holds for any number of built-in printers.
            var builtIns = pages.Services.GetRequiredService<ProfileSourceBase>().ListProfiles().Count;

            pages.Call("HomeNewProjectService", "AddNewPrinter", ("printerName", "Resin X"), ("printingVolumeX", 120.5),
                ("printingVolumeY", 68), ("printingVolumeZ", 150), ("resolutionX", 2560), ("resolutionY", 1440), ("fileFormat", (int)ResinFileFormat.Photon));

            var kept = NewRun(dir).ListProfiles();
            // The new printer is listed after the built-ins, last in the list, one more than
            // before.
            Assert.Equal(builtIns + 1, kept.Count);
            var again = kept.Last();
            Assert.Equal("Resin X", again.Model);
            // 120.5 keeps its fraction when read back. It is compared to 3 places.
            Assert.Equal(120.5, again.BuildPlatform().X, 3);
            Assert.Equal(1440, again.ResinResolution().Height);
            Assert.Equal(ResinFileFormat.Photon, again.ResinFormat());

            // Removed by id, then checked through another fresh run.
            pages.Call("HomeNewProjectService", "RemoveCustomPrinter", ("id", again.Id.ToString()));
            Assert.Equal(builtIns, NewRun(dir).ListProfiles().Count);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void APrinterFileCutShortIsLeftAsItIsByTheNextRun()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var pages = new Pages(dir);
            pages.OpenTab(new PrintProjects.PrintProject(pages.Context));
            pages.Call("HomeNewProjectService", "AddNewPrinter", ("printerName", "Resin X"), ("printingVolumeX", 120.5),
                ("printingVolumeY", 68), ("printingVolumeZ", 150), ("resolutionX", 2560), ("resolutionY", 1440), ("fileFormat", (int)ResinFileFormat.Photon));
            // The file as a write stopped halfway leaves it: its XML doesn't parse.
            string file = Path.Combine(dir, StringResources.StringTable.GetMessage(41320));
            // Keeps only the first 100 characters.
            string cut = File.ReadAllText(file)[..100];
            File.WriteAllText(file, cut);

            // Reading the cut file does not throw.
            NewRun(dir).ListProfiles();

            // The next run neither rewrites nor deletes the cut file: it is byte for byte what was
            // written.
            Assert.Equal(cut, File.ReadAllText(file));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ABuiltInPrintersIdOrNoFileFormatIsRefused()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var printers = NewRun(dir);

            // The id of a built-in printer (M200Plus) is refused as the id of a custom printer.
            Assert.ThrowsAny<Exception>(() => printers.CreateProfile(new Guid(SolviTecPrinterId.M200Plus), "x", 1, 1, 1, 1, 1, ResinFileFormat.Photon));
            // "no-format" names no file format and is refused too.
            Assert.ThrowsAny<Exception>(() => printers.CreateProfile(Guid.NewGuid().ToString(), "x", "1", "1", "1", "1", "1", "no-format"));
            // Neither refused call saved anything: a fresh run lists the same number of printers.
            Assert.Equal(printers.ListProfiles().Count, NewRun(dir).ListProfiles().Count);
            Directory.Delete(dir, true);
        }
    }
}
