using System;
using System.Linq;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Implementation.Printers.M200Plus;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    [Collection(nameof(Catalogs))]
    public class PrintSettingsTests
    {
        [Fact]
        public void ChosenInfillsSettingsReachTheConfigurationASliceReads()
        {
            Catalogs.Load();
            var settings = new M200PlusPrintingSettings();
            var byDefault = settings.Configuration.SliceThickness;

            // As the print-settings page walks it: group, material, nozzle, layer, quality, infill.
            settings.MaterialGroup = settings.MaterialGroups.First();
            settings.PrintingProfile = settings.Printer.Elements.Last();
            settings.NozzleDiameter = settings.NozzleDiameters.Last();
            settings.LayerThickness = settings.LayerThicknesses.Last();
            settings.Quality = settings.Qualities.Last();
            var chosen = settings.Infills.Last();
            settings.Infill = chosen;
            settings.LoadAndPrepareConfig();

            Assert.NotEqual(byDefault, settings.Configuration.SliceThickness);
            Assert.NotSame(chosen.Configuration, settings.Configuration);
            Assert.Equal(chosen.Configuration.SliceThickness, settings.Configuration.SliceThickness);
            Assert.Equal(chosen.Configuration.NozzleOffsetHole, settings.Configuration.NozzleOffsetHole);
        }
    }
}
