using PrintConfiguration;
using Melvidor.Classic.Configuration.Implementations.Configurations;
using Melvidor.Printers.Implementation.Printers.M200Plus;
using Xunit;
using ClassicCatalog = Melvidor.Classic.Configuration.Implementations.Configurations.Configuration;
using ClassicSettings = Melvidor.Classic.Configuration.PrintSettings;

namespace Melvidor.Tests.Configuration
{
    [Collection(nameof(Catalogs))]
    public class CopyPrintSettingsTests
    {
        /// <summary>
        /// Classic settings offer only profiles whose id is below 100 for their default material
        /// group; the stand-in string table gives the Classic data ids of 285 and up, so a small
        /// Classic printer with such ids is added for this test.
        /// </summary>
        private sealed class SmallClassicSettings : ClassicSettings
        {
            static SmallClassicSettings()
            {
                var printer = new Printer("copy-test");
                var profile = new PrintingProfile("12", "12");
                var nozzle = new NozzleDiameter("40");
                var layer = new LayerThickness("20");
                var quality = new Quality("1");
                quality.Elements.Add(new Melvidor.Classic.Configuration.Implementations.Configurations.Infill("1", "1", true, new Melvidor.Classic.Configuration.Configuration()));
                layer.Elements.Add(quality);
                nozzle.Elements.Add(layer);
                profile.Elements.Add(nozzle);
                printer.Elements.Add(profile);
                ClassicCatalog.Instance.Elements.Add(printer);
            }

            public override ClassicSettings LoadDefault() => new SmallClassicSettings();
            public override byte Id => 9;
            public override string GetRegKey() => "copy-test";
        }

        [Fact]
        public void ModernSettingsAreCopiedOntoTheClassicSettingsTheSlicingEngineReads()
        {
            Catalogs.Load();
            var modern = new M200PlusPrintingSettings { FanSpeed = 77, SupportDensity = 2.5f, OuterWallsNumber = 2 };

            var classic = modern.CopyPrintSettings(new SmallClassicSettings());

            Assert.Equal(77, classic.FanSpeed);
            Assert.Equal(2.5f, classic.Spacing);
            Assert.Equal(2, classic.PerimeterCount);
        }
    }
}
