using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.State;
using BrowserBridge;
using CefSharp;
using Melvidor.Notifications.Enums;
using Melvidor.SolviTecWinWpf.Implementations;
using Microsoft.Extensions.DependencyInjection;
using PrintProjects;
using Xunit;

namespace Melvidor.Tests.Accounts
{
    /// <summary>Sign-in, sign-out and the cloud page as the main window's tabs run them.</summary>
    public class TabsTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public TabsTests(ServersFixture servers) => _servers = servers;

        /// <summary>A start of the program on this machine: its services, a project tab and the tabs.</summary>
        private Tabs Start(Action<IServiceCollection> more = null, Dictionary<string, string> settings = null)
        {
            var services = _servers.NewServices(more, settings);
            var context = services.GetRequiredService<IApplicationContext>();
            context.SetCurrentWindow(new PrintProject(context));
            return new Tabs(services);
        }

        /// <summary>
        /// Records the arguments of every call: element 0 is the method and element 1 is a
        /// List&lt;object&gt; whose first item is the address.
        /// </summary>
        private sealed class PageCallback : IJavascriptCallback
        {
            public readonly List<object[]> Calls = new List<object[]>();
            public Task<JavascriptResponse> ExecuteAsync(params object[] parms)
            {
                Calls.Add(parms);
                return Task.FromResult(new JavascriptResponse());
            }
            public void Dispose() { }
        }

        [Fact]
        public async Task A_two_factor_sign_in_at_the_tabs_opens_a_session_that_the_next_start_does_not_restore_unremembered_and_sign_out_ends()
        {
            string email = await _servers.NewConfirmedAccount(_servers.NewAuthService(), "tabs-1");
            _servers.Hosts.SignIn.Accounts[email].TwoFactor = true;
            var tabs = Start();
            // With two-factor on, Login leaves no cloud token; asked.Data.SessionId is what the
            // mailed code is verified against.
            var asked = await tabs.Login(email, "tabs-1", rememberMe: false);
            Assert.False(tabs.HasCloudToken());
            string code = _servers.Hosts.SignIn.Outbox.Last(x => x.StartsWith("code " + email)).Split(' ')[2];
            Assert.True((await tabs.Verify2faAsync(asked.Data.SessionId, code, rememberMe: false)).HasSucceeded());
            Assert.Equal(email, tabs.GetCloudUser().Email);
            string session = App.Auth.JwtReader.ReadToken(tabs.GetCloudToken()).Xses;
            Assert.True(_servers.Hosts.SignIn.Sessions.ContainsKey(session));

            // The sign-in was not remembered, so a second start finds nothing to restore.
            Assert.False(await Start().SignInAtStart());

            await tabs.LogoutAsync();
            Assert.False(tabs.HasCloudToken());
            Assert.False(_servers.Hosts.SignIn.Sessions.ContainsKey(session));
        }

        /// <summary>The remembered token, kept in memory: the program keeps it in the registry, which is Windows only.</summary>
        private sealed class RememberedToken : Account.Sessions.ISession
        {
            public string Token;
            public string GetToken() => Token = Guid.NewGuid().ToString();
            public string GetUserName() => Token;
            public void Reset() => Token = null;
        }

        [Fact]
        public async Task The_dental_edition_refuses_a_remembered_sign_in_at_start_at_the_licence_and_drops_the_token()
        {
            string email = await _servers.NewConfirmedAccount(_servers.NewAuthService(), "tabs-3");
            var remembered = new RememberedToken();
            // The "DataBase:Accessable" setting is what makes this start refuse the remembered
            // sign-in at the licence check.
            var tabs = Start(s => s.AddSingleton<Account.Sessions.ISession>(remembered), new Dictionary<string, string> { ["DataBase:Accessable"] = "true" });
            var login = await tabs.Login(email, "tabs-3", rememberMe: true);
            // Signing in with rememberMe stores a token through the ISession.
            Assert.NotNull(remembered.Token);

            // The remembered token still signs in (a new session token), then the licence route refuses this machine.
            Assert.False(await tabs.SignInAtStart());
            Assert.NotEqual(login.Data.Token, tabs.GetCloudToken());
            // After the refusal the remembered token is reset.
            Assert.Null(remembered.Token);
        }

        [Fact]
        public async Task The_cloud_page_gets_the_addresses_the_tabs_open_and_signs_out_with_cloud_use_on()
        {
            string email = await _servers.NewConfirmedAccount(_servers.NewAuthService(), "tabs-2");
            var tabs = Start();
            Assert.True((await tabs.Login(email, "tabs-2", rememberMe: false)).HasSucceeded());
            string session = App.Auth.JwtReader.ReadToken(tabs.GetCloudToken()).Xses;
            IBrowserBridge page = new JsCloud(tabs);

            // This address is opened before any callback is registered, yet the page still
            // receives it once a callback is registered.
            tabs.OpenCloudUrl("https://cloud.example/devices");
            var callback = new PageCallback();
            page.RegisterCallback(callback);
            tabs.OpenCloudUrl("https://cloud.example/jobs");
            Assert.Equal(new[] { "https://cloud.example/devices", "https://cloud.example/jobs" }, callback.Calls.ConvertAll(c => (string)((List<object>)c[1])[0]));
            Assert.All(callback.Calls, c => Assert.Equal(MethodsFromTabsController.GoToCloudUrl, c[0]));

            // Cloud use off, the page's sign-out does nothing; on, it ends the session.
            page.Logout();
            Assert.True(tabs.HasCloudToken());
            tabs.SetUseCloud(true);
            page.Logout();
            // The page's sign-out is not awaited here, so the token is polled for up to 100 × 50
            // ms, about 5 s.
            for (int i = 0; i < 100 && tabs.HasCloudToken(); i++)
                await Task.Delay(50);
            Assert.False(tabs.HasCloudToken());
            Assert.False(_servers.Hosts.SignIn.Sessions.ContainsKey(session));
        }

        [Fact]
        public void The_cloud_page_registered_again_gets_each_later_address_once()
        {
            var tabs = Start();
            IBrowserBridge page = new JsCloud(tabs);
            var first = new PageCallback();
            page.RegisterCallback(first);
            tabs.OpenCloudUrl("https://cloud.example/devices");

            // A reload of the page registers it again.
            var second = new PageCallback();
            // After a second registration only the new callback receives addresses; the first one
            // gets nothing more.
            page.RegisterCallback(second);
            tabs.OpenCloudUrl("https://cloud.example/jobs");
            Assert.Equal(new[] { "https://cloud.example/devices" }, first.Calls.ConvertAll(c => (string)((List<object>)c[1])[0]));
            Assert.Equal(new[] { "https://cloud.example/jobs" }, second.Calls.ConvertAll(c => (string)((List<object>)c[1])[0]));
        }
    }
}
