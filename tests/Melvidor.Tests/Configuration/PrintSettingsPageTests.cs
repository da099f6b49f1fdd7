using System;
using System.IO;
using System.Linq;
using Melvidor.Printers.Enums;
using Newtonsoft.Json.Linq;
using PrintProjects;
using PrinterCatalog;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// Runs one after another with the other tests that load the static catalogs.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class PrintSettingsPageTests
    {
        [Fact]
        public void TheInfillChosenOnThePageReachesTheSettingsASliceReads()
        {
            Catalogs.Load();
            var pages = new Pages(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().GetProfileForModel(PrinterModel.M200Plus);
            var tab = pages.OpenTab(printer);
            // Read before any choice. The infill chosen below must give a different slice
            // thickness from this one.
            var byDefault = tab.Configuration.SliceThickness;
            JArray Ask(string method, params (string, object)[] args) => JArray.Parse((string)pages.Call("PrintSettingsService", method, args));

            // As the print-settings page walks it: group, material, nozzle, layer, quality, infill.
            var group = (string)Ask("GetMaterialGroups").Last["Id"];
            // Each step takes the last entry of the list before it and passes its id to the next
            // call. Quality is passed by name.
            var material = (string)Ask("GetMaterials", ("materialGroup", group)).Last["Id"];
            var nozzle = (string)Ask("GetNozzleDiameters", ("material", material), ("support", "")).Last["Id"];
            var layer = (string)Ask("GetLayerThicknesses", ("nozzleDiameter", nozzle)).Last["Id"];
            var quality = (string)Ask("GetQualities", ("layerThickness", layer)).Last["Name"];
            var infill = (string)Ask("GetInfills", ("quality", quality)).Last["Id"];
            // The infill is chosen, then ReloadConfig copies its values into the tab's
            // configuration.
            pages.Call("PrintSettingsService", "GetRefreshableParams", ("infill", infill));
            pages.Call("PrintSettingsService", "ReloadConfig");

            Assert.Equal(infill, tab.Settings.Infill.Id);
            Assert.NotEqual(byDefault, tab.Configuration.SliceThickness);
            Assert.Equal(tab.Settings.Infill.Configuration.SliceThickness, tab.Configuration.SliceThickness);
        }
    }
}
