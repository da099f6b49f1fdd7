using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;
using Melvidor.API.Enums;
using Melvidor.Notifications.Abstract;
using Microsoft.Extensions.DependencyInjection;
using UpdateChecks;
using UpdateManifestLoading;
using Updates;
using Xunit;

namespace Melvidor.Tests.Accounts
{
    public class UpdateCheckTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public UpdateCheckTests(ServersFixture servers) => _servers = servers;

        private async Task Put(string path, string text)
        {
            using (var http = new HttpClient())
                await http.PutAsync(_servers.Hosts.Url + "/files/" + path, new StringContent(text, Encoding.UTF8));
        }

        [Fact]
        public async Task The_update_manifest_is_read_and_a_missing_one_falls_back_to_the_configured_links()
        {
            var services = _servers.NewServices();
            string installer = _servers.Hosts.Url + "/files/Melvidor-8.8.8.8.exe";
            await Put("SolviTecConfig.json", Manifest("8.8.8.8", installer));

            var found = await UpdateLoader.CreateAsync(services);
            Assert.Equal(installer, found.Manifest.Updates[UpdateType.Stable].WindowsInstallerLink);
            // The link counts as reachable only once the installer file exists.
            Assert.False(UpdateHelper.IsUrlReachable(installer));
            await Put("Melvidor-8.8.8.8.exe", "installer");
            Assert.True(UpdateHelper.IsUrlReachable(installer));

            // Without the manifest the loader falls back to the configured links: Stable has no
            // version, but a Beta entry is present.
            _servers.Hosts.Files.TryRemove("SolviTecConfig.json", out _);
            var missing = await UpdateLoader.CreateAsync(services);
            Assert.Null(missing.Manifest.Updates[UpdateType.Stable].Version);
            Assert.True(missing.Manifest.Updates.ContainsKey(UpdateType.Beta));
        }

        private static string Manifest(string version, string installer) =>
            "{\"status\":\"success\",\"code\":200,\"data\":{\"updates\":{\"Stable\":{\"version\":\"" + version + "\",\"isActive\":true,\"windowsInstallerLink\":\"" + installer + "\"}}}}";

        /// <summary>Starts the program's tabs, which check for an update, and returns the notices given.</summary>
        private async Task<List<NotificationViewModels.NotificationItem>> NoticesAtStart(Action<IServiceProvider> check = null)
        {
            var services = _servers.NewServices();
            var notices = new List<NotificationViewModels.NotificationItem>();
            // The handler is attached before the tabs are made, so notices given during the start
            // are caught.
            services.GetRequiredService<INotificationService>().OnAddNewNotification += (sender, item) => notices.Add(item);
            // UpdatesChecked completes when the start's update check is done; the wait is bounded
            // at 10 s.
            await new Tabs(services).UpdatesChecked.Task.WaitAsync(TimeSpan.FromSeconds(10));
            check?.Invoke(services);
            return notices;
        }

        [Fact]
        public async Task At_start_a_newer_release_is_notified_and_none_when_the_program_is_current()
        {
            string installer = _servers.Hosts.Url + "/files/Melvidor-9.9.9.9.exe";
            await Put("Melvidor-9.9.9.9.exe", "installer");

            await Put("SolviTecConfig.json", Manifest("9.9.9.9", installer));
            var notice = Assert.Single(await NoticesAtStart(services => Assert.True(services.GetRequiredService<IUpdateChecker>().IsUpdateAvailable(UpdateType.Stable))));
            Assert.Equal("9.9.9.9", notice.GetParameters()["Version"]);

            await Put("SolviTecConfig.json", Manifest("3.6.2.1", installer));
            Assert.Empty(await NoticesAtStart());
        }

        [Fact]
        public void The_program_embeds_the_updater_archive_that_Update_unpacks_and_runs()
        {
            // Update reads it through ResourceManager, which cannot read this assembly here (WPF's
            // ThemeInfo does not load): the resource is read as it is stored.
            using var stream = typeof(ConfigLoading.ConfigLoader).Assembly.GetManifestResourceStream("Melvidor.IO.Properties.Resources.resources");
            // The stored resources are read directly; the archive must be the first entry.
            var entry = new System.Resources.Extensions.DeserializingResourceReader(stream).GetEnumerator();
            Assert.True(entry.MoveNext());
            Assert.Equal("Melvidor_SOLVITEC_Updater", entry.Key);
            using var zip = new System.IO.Compression.ZipArchive(new MemoryStream((byte[])entry.Value));
            Assert.Contains(zip.Entries, x => x.Name == "Install_AMCOE_Updater.exe");
        }

        [Fact]
        public async Task The_firmware_offer_reads_the_stable_installer_of_the_firmware_releases()
        {
            await Put("firmware/releases", "{\"status\":\"success\",\"code\":200,\"data\":{\"updates\":{\"Stable\":{\"version\":\"4.2.3.1\",\"windowsInstallerLink\":\"firmware-4.2.3.1.zip\"}}}}");
            // The variable is process-wide, so the finally block clears it before any later test
            // can read it.
            Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", _servers.Hosts.Url + "/files");
            try
            {
                Assert.Equal("firmware-4.2.3.1.zip", UpdateHelper.GetPrimaryUrl());
                // The releases hold only a Stable entry, and asking for the secondary link throws.
                Assert.ThrowsAny<Exception>(() => UpdateHelper.GetSecondaryUrl());
            }
            finally
            {
                Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", null);
            }
        }
    }
}
