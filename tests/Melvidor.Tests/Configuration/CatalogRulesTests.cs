using System.Linq;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Implementation.Printers.M200Plus;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// Tests in the Catalogs collection run one after another, so tests that load the static
    /// catalogs never run in parallel.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class CatalogRulesTests
    {
        [Theory]
        [InlineData("101_x", true)]
        [InlineData("100_x", false)]
        public void ProfilesAboveIdHundredAreExternal(string id, bool external)
        {
            // The leading number of the id decides: 101 is above 100 and counts as external, 100
            // does not.
            Assert.Equal(external, new PrintingProfile(id, id, 0.0).IsExternal);
        }

        [Theory]
        [InlineData("255_low", 2.55f, 0.255f)]
        [InlineData("256", 0f, 0f)]
        public void NozzleAndLayerValuesAreReadFromTheIdInHundredthsUpToAByte(string id, float value, float resin)
        {
            // "255" reads as 255 hundredths, 2.55. "256" does not fit in a byte and reads as 0.
            Assert.Equal(value, new NozzleDiameter(id).ToFloat());
            Assert.Equal(value, new LayerThickness(id).ToFloat());
            // The resin value is a tenth of the plain one: 2.55 gives 0.255, compared to 5 places.
            Assert.Equal(resin, new LayerThickness(id).ToResinFloat(), 5);
        }

        [Fact]
        public void RefreshTakesACopyOfTheSelectedInfillAndFallsBackFromAnInfillOutsideTheCatalog()
        {
            Catalogs.Load();
            var settings = new M200PlusPrintingSettings();
            var catalogValue = settings.Infill.Configuration.TempExtruder;

            settings.Configuration.TempExtruder = catalogValue + 10;
            settings.RefreshConfiguration();
            // The settings hold a copy of the infill's values, so the edit never reached the
            // catalog, and a refresh puts the catalog value back.
            Assert.Equal(catalogValue, settings.Configuration.TempExtruder);

            var byDefault = settings.Infill;
            settings.Infill = new Melvidor.Configuration.Implementations.Configurations.Infill("no-such-infill");
            // An infill the catalog lacks leaves the earlier selection in place, and the copied
            // values stay as they were.
            Assert.Same(byDefault, settings.Infill);
            Assert.Equal(catalogValue, settings.Configuration.TempExtruder);
        }
    }
}
