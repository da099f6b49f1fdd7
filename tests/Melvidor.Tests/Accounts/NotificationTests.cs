using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Melvidor.Notifications.Abstract;
using Microsoft.Extensions.DependencyInjection;
using NotificationContracts;
using Stubs.CloudServers;
using UserAccounts;
using Xunit;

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
            var services = _servers.NewServices();
            var notifications = services.GetRequiredService<INotificationService>();
            var client = services.GetRequiredService<INotificationService2>();
            var auth = services.GetRequiredService<IAccountService>();
            // NewConfirmedAccount takes the concrete AuthService, so the registered
            // IAccountService must be that type or this cast throws.
            string email = await _servers.NewConfirmedAccount((AuthClient.AuthService)auth, "notes-1");
            var pushed = new TaskCompletionSource<bool>();
            // The subscription exists before anything is published, and only a true value
            // completes the wait.
            using var subscription = notifications.IsNewNotification.Subscribe(x => { if (x) pushed.TrySetResult(x); });

            // Signed in, the session goes to the notification client, which connects to the hub.
            string token = (await auth.Login(email, "notes-1", new CancellationTokenSource())).Data.Token;
            client.SetSession(token);
            // NotificationHub.Connections is a static count, so any connection already open ends
            // this wait at once; the 300 ms delay after it gives the client time to take messages.
            for (int i = 0; i < 100 && NotificationHub.Connections == 0; i++)
                await Task.Delay(50);
            await Task.Delay(300);
            var item = await server.Publish("Print finished", "part.zcode");

            await pushed.Task.WaitAsync(TimeSpan.FromSeconds(10));
            Assert.Equal("Print finished", Assert.Single(notifications.Items).TitleString);
            Assert.Equal(1, await notifications.GetUnreadNotificationsCount());
            // Clearing and then fetching shows that the list comes from the server, not only from
            // the pushed item.
            notifications.ClearRemoteNotifications();
            await notifications.GetNotifications();
            Assert.Equal("part.zcode", Assert.Single(notifications.Items).ContentString);
            notifications.MarkAsRead();
            // MarkAsRead returns nothing to await, so the server's items are polled for up to 100
            // × 20 ms, about 2 s.
            for (int i = 0; i < 100 && server.Items.Values.Any(x => !x.Read); i++)
                await Task.Delay(20);
            Assert.Equal(0, await notifications.GetUnreadNotificationsCount());
            Assert.True((await client.Dismiss(item.Id)).HasSucceeded());
            // A second dismissal of the same id fails.
            Assert.False((await client.Dismiss(item.Id)).HasSucceeded());

            Assert.False((await client.GetLocalized("xx")).HasSucceeded());

            // Signed out, the list is not fetched.
            await auth.Logout(token);
            notifications.ClearRemoteNotifications();
            await notifications.GetNotifications();
            Assert.Empty(notifications.Items);
            client.ClearSession();
        }

        [Fact]
        public async Task The_tabs_take_the_remote_translations_of_the_language_with_colour_tags_as_spans()
        {
            _servers.Hosts.Notifications.Translations["pl-PL"] = new System.Collections.Generic.Dictionary<string, string> { ["print"] = "<color=red>Drukuj</color>" };
            var services = _servers.NewServices();
            var context = services.GetRequiredService<App.State.IApplicationContext>();
            context.AppSettings.Language = "pl-PL";

            await new Tabs(services).LoadLanguageAsync();

            // The <color=red>…</color> tag comes back as a span with a style attribute.
            Assert.Equal("<span style=\"color:red>Drukuj</span>", context.Translate("print"));
        }
    }
}
