using System.Linq;
using Melvidor.Configuration.Interfaces.Configurations;
using Xunit;
using ModernCatalog = Melvidor.Configuration.Implementations.Configurations.Configuration;
using LegacyCatalog = Melvidor.Configuration.Legacy.Configuration;
using ClassicCatalog = Melvidor.Classic.Configuration.Implementations.Configurations.Configuration;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// Runs one after another with the other tests that load the static catalogs.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class CatalogTests
    {
        [Fact]
        public void StartupBuildsEveryPrintersTreeDownToTheInfillSettings()
        {
            Catalogs.Load();

            var printers = ModernCatalog.Instance.Elements.ToList();
            // Exactly eight printers. A change to the catalog data changes this count.
            Assert.Equal(8, printers.Count);
            foreach (var printer in printers)
            {
                // Five levels below each printer: profile, nozzle, layer, quality, then infill.
                var infills = printer.Elements.SelectMany(p => p.Elements).SelectMany(n => n.Elements)
                    .SelectMany(l => l.Elements).SelectMany(q => q.Elements).ToList();
                Assert.NotEmpty(infills);
                // FDM printers carry filament settings, resin printers resin settings.
                Assert.All(infills, i => Assert.True(i.Configuration != null || i.ResinConfiguration != null));
            }

            // The first printer (PrintProfiles6): first profile, nozzle, layer, quality and infill.
            var infill = printers[0].Elements.First().Elements.First().Elements.First().Elements.First().Elements.First();
            // Exact float comparison, so the catalog's nozzle value must parse to the same float
            // as 0.4f.
            Assert.Equal(0.4f, infill.Configuration.NozzleDiameter);
            Assert.True(infill.Configuration.SliceThickness > 0);

            // The legacy catalog lists exactly these two printers, in this order.
            Assert.Equal(new[] { "M200 Plus", "M300 Plus" }, LegacyCatalog.Instance.Elements.Select(p => p.Id));
            Assert.All(LegacyCatalog.Instance.Elements, p => Assert.NotEmpty(p.Elements.SelectMany(pp => pp.Elements).SelectMany(l => l.Elements)));
            // The classic catalog only needs one M200 printer with at least one element.
            Assert.Contains(ClassicCatalog.Instance.Elements, p => p.Id.Contains("M200") && p.Elements.Count > 0);
        }
    }
}
