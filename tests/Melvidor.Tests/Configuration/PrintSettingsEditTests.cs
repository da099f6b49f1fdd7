using System.Linq;
using App.M200Plus;
using Inkspire2Devices;
using Melvidor.Printers.JsonSerializationClasses;
using Newtonsoft.Json;
using PrintSettingsStorage;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The page's edit of the current settings, as BasePrintSettingsService.Get/SetPrintSettings and
    /// Get/SetResinPrintSettings hand it to PrintSettingsManager (the page service waits for BaseService).
    /// Saving and reloading them (SaveSettings, LoadSettings) names the settings' properties by hidden
    /// strings, so it cannot run with the stand-in string table.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class PrintSettingsEditTests
    {
        [Fact]
        public void SettingsEditedOnThePageReachTheTabsSettings()
        {
            Catalogs.Load();
            var printer = new M200PlusPrinter();
            var shown = printer.CurrentSettings();
            shown.NozzleDiameter = shown.NozzleDiameters.Last();
            shown.LayerThickness = shown.LayerThicknesses.Last();
            shown.Quality = shown.Qualities.Last();
            shown.IsAdvanced = 1; // in basic mode applying resets the advanced values
            shown.FanSpeed = 77;
            shown.OuterWallsNumber = 4;
            var json = JsonConvert.SerializeObject(PrintSettingsManager.ToPrintSettingsJson(shown));

            var tab = new PrintSettingsManager(printer.CurrentSettings(), "unused");
            Assert.NotEqual(shown.LayerThickness.Id, tab.PrintSettings.LayerThickness.Id);
            // Its answer (all options matched) is false here: the page names the infill by ToByte of
            // its id, and the stand-in ids (hidden strings) are above 255.
            tab.ApplyJsonSettings(JsonConvert.DeserializeObject<PrintSettingsToJson>(json));

            Assert.Equal(shown.LayerThickness.Id, tab.PrintSettings.LayerThickness.Id);
            Assert.Equal(shown.Quality.Id, tab.PrintSettings.Quality.Id);
            Assert.Equal(77, tab.PrintSettings.FanSpeed);
            Assert.Equal(4, tab.PrintSettings.OuterWallsNumber);
        }

        [Fact]
        public void ResinSettingsEditedOnThePageReachTheTabsSettings()
        {
            Catalogs.Load();
            var printer = new Inkspire2Printer();
            var shown = printer.CurrentSettings();
            shown.PrintingProfile = shown.PrintingProfiles.Last();
            shown.ResinLayerDisplayTime = 9;
            var sent = JsonConvert.DeserializeObject<ResinPrintSettingsToJson>(JsonConvert.SerializeObject(PrintSettingsManager.ToResinSettingsJson(shown)));
            sent.WiperEveryNLayer = null;

            var tab = new PrintSettingsManager(printer.CurrentSettings(), "unused");
            Assert.NotEqual(shown.PrintingProfile.Id, tab.PrintSettings.PrintingProfile.Id);
            tab.ApplyResinSettings(sent);

            Assert.Equal(shown.PrintingProfile.Id, tab.PrintSettings.PrintingProfile.Id);
            Assert.Equal(9, tab.PrintSettings.ResinLayerDisplayTime);
            // A value an older page leaves out gets its fixed fallback.
            Assert.Equal(-1, tab.PrintSettings.ResinWiperEveryNLayer);
            Assert.False(tab.PrintSettings.AutomaticSupport);
        }
    }
}
