using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cloud.Uploads;
using Cloud.Services;
using DeviceHub;
using FileTransfers;
using Melvidor.Wifi.Infrastructure.ApiClients.Cloud.Models.Device;
using Microsoft.Extensions.DependencyInjection;
using Users;
using Xunit;

namespace Melvidor.Tests.Accounts
{
    public class CloudTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public CloudTests(ServersFixture servers) => _servers = servers;

        private async Task<(ICloudService Cloud, IWifiDeviceHub Hub, string Email, string Token)> SignedInCloud()
        {
            var services = _servers.NewServices();
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "cloud-1");
            string token = (await auth.Login(email, "cloud-1", new CancellationTokenSource())).Data.Token;
            var cloud = services.GetRequiredService<ICloudService>();
            cloud.SetAccessToken(token);
            // Polls for up to 200 × 50 ms, about 10 s; if no connection appears the loop just ends
            // and the later assertions fail instead.
            for (int i = 0; i < 200 && !_servers.Hosts.Cloud.Connections.ContainsKey(email); i++)
                await Task.Delay(50);
            // The client takes the hub's messages once its start has returned.
            await Task.Delay(300);
            return (cloud, services.GetRequiredService<IWifiDeviceHub>(), email, token);
        }

        [Fact]
        public async Task A_registered_device_is_listed_pushed_by_the_hub_and_sent_a_print_job()
        {
            var (cloud, hub, email, _) = await SignedInCloud();
            Assert.True(cloud.IsLoggedInCloud.Value);
            var added = new TaskCompletionSource<string>();
            var status = new TaskCompletionSource<FileTransferStatus>();
            // Both subscriptions are made before anything is registered or sent, so neither push
            // can arrive unobserved; TrySetResult keeps only the first push and ignores later
            // ones.
            using var a = hub.RefreshDevice.Subscribe(e => added.TrySetResult(e.GetPayload().DeviceName));
            using var b = hub.GetDeviceStream().Subscribe(e => status.TrySetResult(e.GetPayload()));

            var request = new AddRegisteredDeviceRequest { DeviceName = "Lab M200", SerialNumber = "M200P0042", TypeByte = 0x18, ClientId = "client", DeviceDescription = "" };
            Assert.True((await cloud.RegisterDeviceAsync(request)).HasSucceeded());
            Assert.Equal("Lab M200", await added.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            var device = Assert.Single((await cloud.ListRegisteredDevicesAsync()).Data);
            Assert.Equal(("M200P0042", 0x18), (device.SerialNumber, device.TypeByte));
            // The same request sent a second time is refused.
            Assert.False((await cloud.RegisterDeviceAsync(request)).HasSucceeded());

            var sent = new List<long>();
            // The progress callback only records how much is done; the test checks just that it
            // was called at least once.
            var upload = await cloud.UploadFileAsync(new byte[] { 1, 2, 3, 4 }, "part.zcode", CancellationToken.None, (done, total) => sent.Add(done));
            Assert.Equal("part.zcode", upload.Data.FileName);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, _servers.Hosts.Cloud.Files[upload.Data.FileId]);
            Assert.NotEmpty(sent);
            var job = await cloud.GetJobStatusAsync(upload.Data, new List<string> { device.Id.ToString() });
            Assert.Equal("Lab M200", Assert.Single(job.Data.Devices).DeviceName);
            Assert.Equal(device.Id.ToString(), (await status.Task.WaitAsync(TimeSpan.FromSeconds(10))).DeviceId);
            Assert.False((await cloud.GetJobStatusAsync(new PrintFileMetadata { FileId = Guid.NewGuid() }, new List<string> { device.Id.ToString() })).HasSucceeded());
        }

        [Fact]
        public async Task The_terms_are_accepted_and_a_request_after_sign_out_is_reported_unauthorized()
        {
            var (cloud, _, email, _) = await SignedInCloud();
            Assert.False((await cloud.GetPrinterAsync(email)).Data.PrivacyPolicyDelivered);
            // PrivacyPolicyDelivered goes from false to true across DeleteFileAsync, so that is
            // the call that accepts the terms.
            Assert.True((await cloud.DeleteFileAsync()).HasSucceeded());
            Assert.True((await cloud.GetPrinterAsync(email)).Data.PrivacyPolicyDelivered);

            int changes = 0;
            // The handler is attached just before Logout, so the count covers only the sign-out,
            // and exactly one change is expected.
            cloud.SessionChanged += (sender, e) => changes++;
            cloud.Logout();
            Assert.False(cloud.IsLoggedInCloud.Value);
            // After Logout a request comes back with code 401 rather than throwing.
            Assert.Equal(401, (await cloud.ListRegisteredDevicesAsync()).Code);
            Assert.Equal(1, changes);
        }
    }
}
