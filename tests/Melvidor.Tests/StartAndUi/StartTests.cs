using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
using NotificationContracts;
using ServiceLocation;
using Account.Sessions;
using Settings.Storage;
using UpdateChecks;
using UserAccounts;
using Melvidor.Shared.Interop;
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
        public void TheProgramsVersionIsOneTheUpdateCheckCanCompare()
        {
            // MainWindow reads the program file's product version and compares it, part by part,
            // with the newest release's (IsUpdateAvailable) when the first page loads.
            string version = FileVersionInfo.GetVersionInfo(typeof(StartupServices).Assembly.Location).ProductVersion;

            Assert.Equal(3 << 24 | 6 << 16 | 2 << 8 | 1, Melvidor.Classic.Configuration.PrintSettings.SofwareVersionStringToInt(version));
        }
    }
}
