using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace AppConfiguration
{
    public class DefaultValuesProvider : DefaultConfiguration.DefaultSettingsProvider
    {
        /// <summary>
        /// Starts from the base defaults and overrides entries by key, so any value set here
        /// replaces the one the base class supplied.
        /// </summary>
        protected override IDictionary<String, String> CreateDefaultValues()
        {
            IDictionary<String, String> values = base.CreateDefaultValues();

            values["AssemblyFileVersion"] = "3.6.2.1";
            values["AssemblyProductVersion"] = "3.6.2.1";

            values["Z_Suite_DB"] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Melvidor");
            values["UserFiles"] = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Melvidor", "SOLVITEC", "UserFiles");
            // When there is no entry assembly, an empty path is passed to the version lookup
            // instead of null.
            values["AppVersion"] = FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly()?.Location ?? String.Empty).ProductVersion;
            values["BuildConfiguration"] = "RELEASE";

            // Read at start-up and by the tabs, the settings and the reports; no other source gives them.
            string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Melvidor", "SOLVITEC");
            values["AppSettings:AppDataPath"] = appData;
            values["SETTINGS_DIR"] = appData;
            values["Directories:Data"] = appData;
            // The application context's data folder and version, and the custom printers' folder
            // (a key kept in the hidden string table).
            values["Data:DataBasePath"] = appData;
            values["VersionNuGet"] = values["AppVersion"];
            values[StringResources.StringTable.GetMessage(34)] = appData;
            // The product folder the page's library saves into (the settings' ApplicationFolder).
            values["Config_AppDataDirectoryRaw"] = values["UserFiles"];
            // The page each project tab opens: the program's web page is not in the tree, so tabs
            // open an empty page.
            values["CurrentEnvironment"] = "about:blank";
            // The fewest tabs the strip keeps (a closed tab below it is replaced by a new one): the
            // home, printer and hub tabs plus one project tab.
            values["FreeApp:MaxTabs"] = "4";
            // The update manifest UpdateLoader asks the update lookup for, under its server's address.
            values["Config_UpdateTypeRaw"] = "SolviTecConfig.json";
            // Runs after the literal assignment, so whatever it writes is the value that is kept.
            ApplyBuildConfiguration(values);

            return values;
        }

        private void ApplyBuildConfiguration(IDictionary<String, String> values) => values["BuildConfiguration"] = "RELEASE";

    }
}
