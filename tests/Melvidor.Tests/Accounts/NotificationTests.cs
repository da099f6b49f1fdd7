using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Notifications3;
using Notifications4;
using SessionModels;
using SignalRClient;
using Stubs.CloudServers;
using Xunit;
using static StringResources.StringTable;

namespace Melvidor.Tests.Accounts
{
    public class NotificationTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public NotificationTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public async Task Notifications_are_pushed_counted_listed_read_and_dismissed()
        {
            var server = _servers.Hosts.Notifications;
            server.Routes = new NotificationServer.RouteNames { List = GetMessage(79936), PageSize = GetMessage(79998), Dismiss = GetMessage(79906), ClearAll = GetMessage(79878), Count = GetMessage(80064), Localized = GetMessage(80022), LocalizedEnd = GetMessage(80050), MarkRead = GetMessage(80116), NewNotification = GetMessage(80200) };
            server.Translations["pl-PL"] = new System.Collections.Generic.Dictionary<string, string> { ["print"] = "Drukuj" };
            var options = new ClientCredentials();
            options.SetFirstValue(_servers.Hosts.Url + "/notifications/");
            options.SetSecondValue("melvidor_session");
            var events = new HubClient();
            var client = new NotificationsClient(Options.Create(options), events);
            var pushed = new TaskCompletionSource<Notification>();
            using var subscription = events.GetNotificationStream().Subscribe(e => pushed.TrySetResult(e.GetData()));

            client.SetSession("session-token");
            for (int i = 0; i < 100 && NotificationHub.Connections == 0; i++)
                await Task.Delay(50);
            await Task.Delay(300);
            var item = await server.Publish("Print finished", "part.zcode");

            Assert.Equal("Print finished", (await pushed.Task.WaitAsync(TimeSpan.FromSeconds(10))).Title);
            Assert.Equal(1, (await client.GetUnreadCount()).Data);
            Assert.Equal("part.zcode", Assert.Single((await client.GetNotifications(0)).Data).Content);
            Assert.True((await client.MarkAsRead(item.Id, item.Id)).HasSucceeded());
            Assert.Equal(0, (await client.GetUnreadCount()).Data);
            Assert.True((await client.Dismiss(item.Id)).HasSucceeded());
            Assert.Empty((await client.GetNotifications(0)).Data);
            Assert.False((await client.Dismiss(item.Id)).HasSucceeded());

            Assert.Contains("Drukuj", (await client.GetLocalized("pl-PL")).Data);
            Assert.False((await client.GetLocalized("xx")).HasSucceeded());
            client.ClearSession();
        }
    }
}
