using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Melvidor.API.Enums;
using UpdateChecks2;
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
            string installer = _servers.Hosts.Url + "/files/Melvidor-9.9.9.9.exe";
            await Put("SolviTecConfig.json", "{\"status\":\"success\",\"code\":200,\"data\":{\"updates\":{\"Stable\":{\"version\":\"9.9.9.9\",\"windowsInstallerLink\":\"" + installer + "\"}}}}");

            var found = await UpdateLoader.CreateAsync(services);
            Assert.Equal(installer, found.Manifest.Updates[UpdateType.Stable].WindowsInstallerLink);
            Assert.False(UpdateHelper.IsUrlReachable(installer));
            await Put("Melvidor-9.9.9.9.exe", "installer");
            Assert.True(UpdateHelper.IsUrlReachable(installer));

            _servers.Hosts.Files.TryRemove("SolviTecConfig.json", out _);
            var missing = await UpdateLoader.CreateAsync(services);
            Assert.Null(missing.Manifest.Updates[UpdateType.Stable].Version);
            Assert.True(missing.Manifest.Updates.ContainsKey(UpdateType.Beta));
        }

        [Fact]
        public async Task The_firmware_offer_reads_the_stable_installer_of_the_firmware_releases()
        {
            await Put("firmware/releases", "{\"status\":\"success\",\"code\":200,\"data\":{\"updates\":{\"Stable\":{\"version\":\"4.2.3.1\",\"windowsInstallerLink\":\"firmware-4.2.3.1.zip\"}}}}");
            Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", _servers.Hosts.Url + "/files");
            try
            {
                Assert.Equal("firmware-4.2.3.1.zip", UpdateHelper.GetPrimaryUrl());
                Assert.ThrowsAny<Exception>(() => UpdateHelper.GetSecondaryUrl());
            }
            finally
            {
                Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", null);
            }
        }
    }
}
