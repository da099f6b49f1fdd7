using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CustomPrinterCatalog;
using CustomPrinterCatalog2;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using PrinterFactories;
using App.Printers.Serialization;
using Melvidor.Printers.Enums;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// Custom resin printers as HomeNewProjectService reaches them: the ProfileSourceBase that
    /// ServiceRegistration registers (CustomPrinterRepository over PrinterFactory and CustomPrinterStore).
    /// HomeNewProjectService itself waits for BaseService.
    /// </summary>
    public class CustomPrinterTests
    {
        // CustomPrinterStore reads its folder from the config key that the hidden string 34 names.
        private static ProfileSourceBase NewRun(string dir) => new ServiceCollection()
            .AddSingleton<IConfiguration>(new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { [StringResources.StringTable.GetMessage(34)] = dir }).Build())
            .AddSingleton<IPrinterFactory, PrinterFactory>()
            .AddSingleton<ProfileSourceBase, CustomPrinterRepository>()
            .AddSingleton<IPrinterSerializer, CustomPrinterStore>()
            .BuildServiceProvider().GetRequiredService<ProfileSourceBase>();

        [Fact]
        public void ACreatedPrinterIsListedAfterTheBuiltInsAndKeptForTheNextRun()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var printers = NewRun(dir);
            var builtIns = printers.ListProfiles().Count;
            var id = Guid.NewGuid();

            var created = printers.CreateProfile(id, "Resin X", 120.5f, 68f, 150f, 2560, 1440, ResinFileFormat.Photon);

            Assert.Same(created, printers.ListProfiles().Last());
            var kept = NewRun(dir).ListProfiles();
            Assert.Equal(builtIns + 1, kept.Count);
            var again = kept.Last();
            Assert.Equal(id, again.Id);
            Assert.Equal("Resin X", again.Model);
            Assert.Equal(120.5, again.BuildPlatform().X, 3);
            Assert.Equal(1440, again.ResinResolution().Height);
            Assert.Equal(ResinFileFormat.Photon, again.ResinFormat());

            printers.RemoveProfile(id);
            Assert.Equal(builtIns, NewRun(dir).ListProfiles().Count);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ABuiltInPrintersIdOrNoFileFormatIsRefused()
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var printers = NewRun(dir);

            Assert.ThrowsAny<Exception>(() => printers.CreateProfile(new Guid(SolviTecPrinterId.M200Plus), "x", 1, 1, 1, 1, 1, ResinFileFormat.Photon));
            Assert.ThrowsAny<Exception>(() => printers.CreateProfile(Guid.NewGuid().ToString(), "x", "1", "1", "1", "1", "1", "no-format"));
            Assert.Equal(printers.ListProfiles().Count, NewRun(dir).ListProfiles().Count);
            Directory.Delete(dir, true);
        }
    }
}
