using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Slicing.Session;
using App.State;
using ConfigurationSources;
using Localization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
using PrinterCatalog;
using ConnectionServiceRegistration;
using static StringResources.StringTable;

namespace Melvidor.Tests
{
    /// <summary>
    /// The services as StartupApplication.LoadConfiguration registers them (StartupServices.Register),
    /// over the default configuration and the given settings, with the program's data in one folder.
    /// </summary>
    public static class ProgramServices
    {
        public static ServiceProvider Build(string data, Dictionary<string, string> settings = null, Action<IServiceCollection> more = null)
        {
            Directory.CreateDirectory(data);
            var values = new Dictionary<string, string>
            {
                ["Data:DataBasePath"] = data, ["Directories:Data"] = data, ["SETTINGS_DIR"] = data, [GetMessage(34)] = data, ["VersionNuGet"] = "3.6.2.1",
            };
            foreach (var setting in settings ?? new Dictionary<string, string>())
                values[setting.Key] = setting.Value;
            var configuration = new ConfigurationBuilder().Add(new DefaultValuesConfigurationSource()).AddInMemoryCollection(values).Build();
            // The file dialogs (IProjectCommands) need the main window: none here.
            var services = AppShell.StartupServices.Register(configuration, _ => null);
            // LocalizationManager reads the program's resources, whose assembly carries WPF's
            // ThemeInfo, which does not load here: the texts are their keys, or the translations added.
            services.AddSingleton<ILocalizationService, KeysAsTexts>();
            more?.Invoke(services);
            return services.BuildServiceProvider();
        }

        /// <summary>
        /// A project tab as the program's window 0 and the current one, on the catalog's first FDM
        /// printer with its settings unless the test chooses the printer itself.
        /// </summary>
        public static PrintProject OpenTab(IServiceProvider services, bool fdmPrinter = true)
        {
            var context = services.GetRequiredService<IApplicationContext>();
            var tab = new PrintProject(context);
            if (fdmPrinter)
            {
                tab.Printer = services.GetRequiredService<ProfileSourceBase>().ListProfiles().First(p => !p.IsResin);
                tab.Settings = tab.Printer.CurrentSettings();
            }
            context.SetWindowsById(new Dictionary<int, ISlicingSession> { [0] = tab });
            context.SetCurrentWindow(tab);
            return tab;
        }

        public sealed class KeysAsTexts : ILocalizationService
        {
            private readonly Dictionary<string, string> added = new Dictionary<string, string>();
            public void AddLanguageChanged(EventHandler handler) { }
            public void RemoveLanguageChanged(EventHandler handler) { }
            public string Translate(string key) => added.TryGetValue(key, out var text) ? text : key;
            public System.Globalization.CultureInfo[] GetAvailableCultures() => null;
            public System.Globalization.CultureInfo GetCurrentCulture() => null;
            public void SetCurrentCulture(System.Globalization.CultureInfo culture) { }
            public Dictionary<string, string> GetTranslations() => null;
            public void ChangeLanguage(string language) { }
            public void AddTranslation(string key, string value) => added[key] = value;
        }
    }
}
