using System.Linq;
using Melvidor.Configuration.Implementations.Configurations;
using Melvidor.Printers.Implementation.Printers.M200Plus;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    [Collection(nameof(Catalogs))]
    public class CatalogRulesTests
    {
        [Theory]
        [InlineData("101_x", true)]
        [InlineData("100_x", false)]
        public void ProfilesAboveIdHundredAreExternal(string id, bool external)
        {
            Assert.Equal(external, new PrintingProfile(id, id, 0.0).IsExternal);
        }

        [Fact]
        public void RefreshTakesACopyOfTheSelectedInfillAndFallsBackFromAnInfillOutsideTheCatalog()
        {
            Catalogs.Load();
            var settings = new M200PlusPrintingSettings();
            var catalogValue = settings.Infill.Configuration.TempExtruder;

            settings.Configuration.TempExtruder = catalogValue + 10;
            settings.RefreshConfiguration();
            Assert.Equal(catalogValue, settings.Configuration.TempExtruder);

            var byDefault = settings.Infill;
            settings.Infill = new Melvidor.Configuration.Implementations.Configurations.Infill("no-such-infill");
            Assert.Same(byDefault, settings.Infill);
            Assert.Equal(catalogValue, settings.Configuration.TempExtruder);
        }
    }
}
