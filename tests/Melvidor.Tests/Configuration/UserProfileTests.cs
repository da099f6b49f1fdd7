using System;
using System.IO;
using System.Reflection;
using App.Project.Commands;
using Melvidor.Printers.Enums;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PrintProjects;
using PrinterCatalog;
using PrintSettingsStorage;
using Xunit;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The user profiles of the project tab's file service (BaseProjectFileService through
    /// ProjectFileService). Exporting and saving one (ExportProfile, SaveSettings → the session's
    /// SaveSettings) stops at the hidden property names that PrintSettingsManager.SaveSettings
    /// looks up (see PrintSettingsEditTests); importing and deleting run. The list shows the
    /// profiles that name the tab's printer as export does, by its catalog name, a hidden text
    /// here: an imported profile, named by the model that import reads, is kept but not listed.
    /// </summary>
    [Collection(nameof(Catalogs))]
    public class UserProfileTests
    {
        /// <summary>The file picker, answered by the user with one file.</summary>
        public class Picker : DispatchProxy
        {
            public string Picked;

            protected override object Invoke(MethodInfo method, object[] args) => Picked;
        }

        [Fact]
        public void AnImportedProfileIsKeptAmongTheUserProfilesUntilDeleted()
        {
            Catalogs.Load();
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            var picker = DispatchProxy.Create<IProjectCommands, Picker>();
            ((Picker)(object)picker).Picked = Path.Combine(dir, "mine.printing");
            var pages = new Pages(dir, s => s.AddSingleton(picker));
            var printer = pages.Services.GetRequiredService<ProfileSourceBase>().GetProfileForModel(PrinterModel.M200Plus);
            var tab = pages.OpenTab(printer);
            var exported = PrintSettingsManager.ToPrintSettingsJson(tab.Settings);
            exported.Model = nameof(PrinterModel.M200Plus); // the import reads the printer's model by name
            File.WriteAllText(((Picker)(object)picker).Picked, JsonConvert.SerializeObject(exported));
            pages.Call("ProjectFileService", "GetProfiles"); // the page lists them first, making their folder

            var answer = JObject.Parse((string)pages.Call("ProjectFileService", "ImportProfile"));

            Assert.Equal("mine", (string)answer["Name"]);
            Assert.Equal(tab.Settings.PrintingProfile.Name, (string)answer["Material"]);
            Assert.True((bool)answer["IsModelPrinter"]);
            var kept = Path.Combine(pages.Context.AppDataPath, "Profiles", "mine.printing.regula");
            Assert.True(File.Exists(kept));
            Assert.Equal("[]", pages.Call("ProjectFileService", "GetProfiles"));
            pages.Call("ProjectFileService", "DeleteProfile", ("profile", "mine"));
            Assert.False(File.Exists(kept));
        }
    }
}
