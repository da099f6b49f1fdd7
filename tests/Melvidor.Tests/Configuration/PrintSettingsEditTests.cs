using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PrintProjects;
using PrinterCatalog;
using PrintSettingsStorage;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The page's edit of the current settings through the page service PrintSettingsService
    /// (SetPrintSettings, SetResinPrintSettings → PrintSettingsManager). Saving them afterwards
    /// (PrintSettingsManager.SaveSettings) stops with the stand-in string table: the settings'
    /// properties are named by hidden strings (StringTable.GetMessage(40804) first), which no
    /// property carries, so the page's call ends in an InvalidOperationException after the edit is
    /// applied, and the tests assert it there.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class PrintSettingsEditTests
    {
        private static (Pages, PrintProject) OpenTab(PrinterModel model)
        {
            Catalogs.Load();
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().GetProfileForModel(model);
            var tab = pages.OpenTab(printer);
            return (pages, tab);
        }

        [Fact]
        public void SettingsEditedOnThePageReachTheTabsSettings()
        {
            var (pages, tab) = OpenTab(PrinterModel.M200Plus);
            var shown = tab.Printer.CurrentSettings();
            shown.NozzleDiameter = shown.NozzleDiameters.Last();
            shown.LayerThickness = shown.LayerThicknesses.Last();
            shown.Quality = shown.Qualities.Last();
            shown.IsAdvanced = 1; // in basic mode applying resets the advanced values
            shown.FanSpeed = 77;
            shown.OuterWallsNumber = 4;
            Assert.NotEqual(shown.LayerThickness.Id, tab.Settings.LayerThickness.Id);

            var stop = Assert.Throws<TargetInvocationException>(() => pages.Call("PrintSettingsService", "SetPrintSettings",
                ("settings", JsonConvert.SerializeObject(PrintSettingsManager.ToPrintSettingsJson(shown)))));

            Assert.Equal(shown.LayerThickness.Id, tab.Settings.LayerThickness.Id);
            Assert.Equal(shown.Quality.Id, tab.Settings.Quality.Id);
            Assert.Equal(77, tab.Settings.FanSpeed);
            Assert.Equal(4, tab.Settings.OuterWallsNumber);
            Assert.Contains("PrintSettingsManager.SaveSettings", Assert.IsType<InvalidOperationException>(stop.InnerException).StackTrace);
        }

        [Fact]
        public void ResinSettingsEditedOnThePageReachTheTabsSettings()
        {
            var (pages, tab) = OpenTab(PrinterModel.Inkspire2);
            var shown = tab.Printer.CurrentSettings();
            shown.PrintingProfile = shown.PrintingProfiles.Last();
            shown.ResinLayerDisplayTime = 9;
            var sent = JsonConvert.DeserializeObject<ResinPrintSettingsToJson>(JsonConvert.SerializeObject(PrintSettingsManager.ToResinSettingsJson(shown)));
            sent.WiperEveryNLayer = null;
            Assert.NotEqual(shown.PrintingProfile.Id, tab.Settings.PrintingProfile.Id);

            var stop = Assert.Throws<TargetInvocationException>(() => pages.Call("PrintSettingsService", "SetResinPrintSettings", ("settings", JsonConvert.SerializeObject(sent))));

            Assert.Equal(shown.PrintingProfile.Id, tab.Settings.PrintingProfile.Id);
            Assert.Equal(9, tab.Settings.ResinLayerDisplayTime);
            // A value an older page leaves out takes the exchange's default (a wipe every layer).
            Assert.Equal(1, tab.Settings.ResinWiperEveryNLayer);
            Assert.False(tab.Settings.AutomaticSupport);
            Assert.Contains("PrintSettingsManager.SaveSettings", Assert.IsType<InvalidOperationException>(stop.InnerException).StackTrace);
        }
    }
}
