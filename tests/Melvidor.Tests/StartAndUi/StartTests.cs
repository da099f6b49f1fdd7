using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using App.Resin.Printing;
using App.State;
using AppShell;
using AuthModels;
using CancelableOperations;
using CefSharp;
using Cloud.Services;
using Dialogs;
using Files.Queue;
using Melvidor.Notifications.Abstract;
using Melvidor.Shared.Abstracts.Files;
using Melvidor.View.Abstracts;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ModelSync;
using Notifications2;
using ServiceLocation;
using Account.Sessions;
using Settings.Storage;
using UpdateChecks;
using UserAccounts;
using Melvidor.Shared.Interop;
using Melvidor.Printers.Enums;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsEveryServiceTheWindowTabsMenusAndBridgeAskFor()
        {
            // StartupApplication.LoadConfiguration: the default values, then MELVIDOR_ settings from
            // the environment (here the data folders and the servers: the defaults of their addresses
            // are hidden strings, whose stand-in gives no address), then the registrations.
            string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "melvidor-start-" + Guid.NewGuid().ToString("N"))).FullName;
            var settings = new Dictionary<string, string>
            {
                ["MELVIDOR_AppSettings__AppDataPath"] = data, ["MELVIDOR_SETTINGS_DIR"] = data, ["MELVIDOR_Directories__Data"] = data,
                ["MELVIDOR_Data__DataBasePath"] = data, ["MELVIDOR_34"] = data,
            };
            foreach (string server in new[] { "56328", "56526", "57170", "57364", "56814" })
                settings["MELVIDOR_" + server] = "http://127.0.0.1:5071/" + server + "/";
            foreach (var setting in settings)
                Environment.SetEnvironmentVariable(setting.Key, setting.Value);
            try
            {
                IConfiguration configuration = StartupServices.BuildConfiguration();
                IServiceCollection registered = StartupServices.Register(configuration, _ => null);
                // LocalizationManager's resources sit in an assembly that carries WPF's ThemeInfo.
                registered.AddSingleton<Localization.ILocalizationService, ProgramServices.KeysAsTexts>();
                using ServiceProvider services = registered.BuildServiceProvider();
                using IServiceScope scope = services.CreateScope();

                // MainWindow, TabManagerBase, BrowserTabsControl, MainMenuBase, the bridge and the
                // exit handler (the file dialogs, made with the main window, aside).
                Type[] asked =
                {
                    typeof(IAccountService), typeof(IApplicationContext), typeof(IFileQueue), typeof(INotificationService), typeof(IOptions<TextPair>),
                    typeof(ISettingsStore), typeof(IUpdateChecker), typeof(ICloudService), typeof(IModelSync), typeof(INotificationService2),
                    typeof(IOptions<AuthTokens>), typeof(IRecentFiles), typeof(IResinFileFormats), typeof(ISession), typeof(IContextMenuHandler),
                    typeof(IDownloadHandler), typeof(IDragHandler), typeof(IJsLibrary), typeof(IOptions<global::Settings.AppSettings3>),
                    typeof(ICancelableOperations), typeof(IVideoStreamHandler), typeof(IClipboardService), typeof(IServiceLocator),
                };
                foreach (Type type in asked)
                    Assert.NotNull(scope.ServiceProvider.GetRequiredService(type));

                Assert.Equal(data, configuration.GetValue<string>("AppSettings:AppDataPath"));
                Assert.Equal("http://127.0.0.1:5071/56328/", services.GetRequiredService<IOptions<TextPair>>().Value.GetFirstText());
            }
            finally
            {
                foreach (var setting in settings)
                    Environment.SetEnvironmentVariable(setting.Key, null);
            }
        }

        [Fact]
        public void FilesGivenOnTheCommandLineReachTheFileQueue()
        {
            // The queue MainWindow and TabManagerBase read: the program's arguments after its own
            // path, only files that exist in a format the program opens, none on a "\" path.
            string data = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "melvidor-args-" + Guid.NewGuid().ToString("N"))).FullName;
            string model = Path.Combine(data, "part.STL"), notes = Path.Combine(data, "notes.txt");
            File.WriteAllText(model, "solid part");
            File.WriteAllText(notes, "");
            FieldInfo arguments = typeof(Environment).GetField("s_commandLineArgs", BindingFlags.Static | BindingFlags.NonPublic);
            object before = arguments.GetValue(null);
            arguments.SetValue(null, new[] { "Melvidor.exe", model, notes, Path.Combine(data, "missing.stl"), @"\\server\share\part.stl" });
            try
            {
                // The formats' names are hidden strings (their stand-in gives the keys), so the test
                // names the one it opens.
                using ServiceProvider services = ProgramServices.Build(data, more: s => s.AddSingleton<IResinFileFormats>(new Formats()));

                Assert.Equal(new[] { model }, services.GetRequiredService<IFileQueue>().FilesToOpen);
            }
            finally
            {
                arguments.SetValue(null, before);
            }
        }

        private sealed class Formats : IResinFileFormats
        {
            public ICollection<string> PrimaryFormatNames() => new List<string> { ".stl" };
            public ICollection<string> SecondaryFormatNames() => new List<string>();
            public ICollection<string> AdditionalFormatNames() => new List<string>();
            public ICollection<string> PrimaryAndSecondaryFormatNames() => PrimaryFormatNames();
            public ICollection<string> AllFormatNames() => PrimaryFormatNames();
            public ICollection<string> LegacyFormatNames() => new List<string>();
            public ICollection<ResinFileFormat> ResinFileFormats() => new List<ResinFileFormat>();
        }
    }
}
