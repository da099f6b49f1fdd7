using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using App.Slicing.Session;
using App.State;
using AppSettingsStorage;
using Localization;
using Melvidor.View.Implementations;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using PrinterCatalog;
using PrinterClient;
using WebBridge;

namespace Melvidor.Tests.Configuration
{
    /// <summary>
    /// The page services as the page reaches them: ServiceResolver over the services that
    /// ServiceRegistration registers (the printer list over PrinterFactory and CustomPrinterStore),
    /// with PrinterManager as the application context (App.ServiceRegistration, which registers it,
    /// does not compile yet) and one tab's session.
    /// </summary>
    public sealed class Pages
    {
        public readonly IServiceProvider Services;
        public readonly IApplicationContext Context;
        private readonly ServiceResolver resolver;

        public Pages(string dir)
        {
            var config = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["SETTINGS_DIR"] = dir, ["Data:DataBasePath"] = dir, [StringResources.StringTable.GetMessage(34)] = dir,
            }).Build();
            Services = ServiceRegistration.ServiceCollectionExtensions.AddAppServices(new ServiceCollection())
                .AddSingleton<IConfiguration>(config)
                .AddSingleton<IApplicationContext>(sp => new PrinterManager(config, new SystemInfo.OsVersionInfo(), null, null,
                    new AppSettingsStore(config, new AppSettingsStoreTests.Defaults()), sp.GetRequiredService<ProfileSourceBase>(), new NoTranslations()))
                .BuildServiceProvider();
            Context = Services.GetRequiredService<IApplicationContext>();
            resolver = new ServiceResolver(Services);
        }

        public void OpenTab(ISlicingSession session) => Context.SetCurrentWindow(session);

        /// <summary>Calls a page service's method by name with named arguments, as the bridge does.</summary>
        public object Call(string service, string method, params (string Name, object Value)[] args) =>
            resolver.GetService(service, DispatchProxy.Create<IWebBridge, Page>()).Invoke(method, args.ToDictionary(a => a.Name, a => a.Value));

        /// <summary>The page side of the bridge (tab 0); the scripts sent to it are not read here.</summary>
        public class Page : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) =>
                method.ReturnType == typeof(StringBuilder) ? new StringBuilder()
                : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }

        /// <summary>The program's LocalizationManager reads the main assembly's resources, whose attributes name WPF.</summary>
        private sealed class NoTranslations : ILocalizationService
        {
            public void AddLanguageChanged(EventHandler handler) { }
            public void RemoveLanguageChanged(EventHandler handler) { }
            public string Translate(string key) => key;
            public CultureInfo[] GetAvailableCultures() => Array.Empty<CultureInfo>();
            public CultureInfo GetCurrentCulture() => CultureInfo.InvariantCulture;
            public void SetCurrentCulture(CultureInfo culture) { }
            public Dictionary<string, string> GetTranslations() => new Dictionary<string, string>();
            public void ChangeLanguage(string language) { }
            public void AddTranslation(string key, string value) { }
        }
    }
}
