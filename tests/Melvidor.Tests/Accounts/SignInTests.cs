using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using AuthClient;
using Microsoft.Extensions.DependencyInjection;
using Dialogs;
using Microsoft.Extensions.Options;
using Stubs.CloudServers;
using Users;
using Xunit;
using static StringResources.StringTable;

namespace Melvidor.Tests.Accounts
{
    /// <summary>The server stand-ins on 127.0.0.1, shared by the account tests.</summary>
    public sealed class ServersFixture : IDisposable
    {
        public readonly Hosts Hosts;
        /// <summary>The program's data folder.</summary>
        public readonly string Data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "melvidor-data-" + Guid.NewGuid().ToString("N"));

        public ServersFixture()
        {
            // This is set before the hosts start; it is process-wide and stays set for every later
            // test in the process.
            Environment.SetEnvironmentVariable("MELVIDOR_COOKIE_DOMAIN", "127.0.0.1");
            Hosts = new Hosts(GetMessage);
        }

        /// <summary>The program's services with every server's address pointed at the stand-ins.</summary>
        public ServiceProvider NewServices(Action<IServiceCollection> more = null, Dictionary<string, string> settings = null)
        {
            // A passed-in dictionary is changed in place, and the address keys below override any
            // entries with the same names.
            var addresses = settings ?? new Dictionary<string, string>();
            // Each tuple holds the StringTable ids of one server's address setting and of its
            // cookie setting, plus that server's path on the shared host; the keys are looked up
            // so they match the names the program reads.
            foreach (var (url, cookie, path) in new[] { (56328, 56408, "/auth/"), (56526, 56560, "/cloud/"), (57170, 57218, "/notifications/"), (57364, 57424, "/files/") })
            {
                addresses[GetMessage(url)] = Hosts.Url + path;
                addresses[GetMessage(cookie)] = "melvidor_session";
            }
            // The library downloads' site and its session cookie (AppSettings3's third and first values).
            addresses[GetMessage(56814)] = Hosts.Url + "/files/";
            addresses[GetMessage(56666)] = "melvidor_session";
            // Every call builds a new provider over the same Data folder, so what one start writes
            // to disk, the next start reads.
            return ProgramServices.Build(Data, addresses, more);
        }

        /// <summary>AuthService as the program builds it: its options name the sign-in server and the session cookie.</summary>
        public AuthService NewAuthService(string url = null)
        {
            var options = new TextPair();
            options.SetFirstText(url ?? Hosts.Url + "/auth/");
            options.SetSecondText("melvidor_session");
            return new AuthService(Options.Create(options));
        }

        /// <summary>Registers an account through the program and opens the confirmation link the server mailed.</summary>
        public async Task<string> NewConfirmedAccount(AuthService auth, string password)
        {
            // A new address per call keeps the tests that share this fixture from colliding on
            // accounts.
            string email = Guid.NewGuid().ToString("N") + "@example.com";
            var request = new RegistrationRequest { FirstName = "Ada", LastName = "Lovelace", Terms = true, Passwords = new RegistrationRequest.PasswordForm { Password = password } };
            request.Email = email;
            Assert.True((await auth.Register(request, new CancellationTokenSource())).HasSucceeded());
            // An outbox entry reads "confirm <email> <link>", so field 2 is the link; Last takes
            // the newest mail when the confirmation was resent.
            string link = Hosts.SignIn.Outbox.Last(x => x.StartsWith("confirm " + email)).Split(' ')[2];
            using (var http = new HttpClient())
                await http.GetStringAsync(link);
            return email;
        }

        public void Dispose()
        {
            Hosts.Dispose();
            if (System.IO.Directory.Exists(Data))
                System.IO.Directory.Delete(Data, true);
        }
    }

    public class SignInTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public SignInTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public async Task Sign_in_opens_a_session_and_sign_out_ends_it()
        {
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "secret-1");

            var login = await auth.Login(email, "secret-1", new CancellationTokenSource());

            Assert.True(login.HasSucceeded());
            Assert.True(auth.LoginState.Value);
            Assert.Equal(email, login.Data.GetTokenSubject().Email);
            string session = App.Auth.JwtReader.ReadToken(login.Data.Token).Xses;
            Assert.True(_servers.Hosts.SignIn.Sessions.ContainsKey(session));

            Assert.True((await auth.Logout(login.Data.Token)).HasSucceeded());
            Assert.False(auth.LoginState.Value);
            Assert.False(_servers.Hosts.SignIn.Sessions.ContainsKey(session));
        }

        [Fact]
        public async Task Sign_in_fails_on_a_wrong_password_an_unconfirmed_account_and_a_server_down()
        {
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "secret-2");
            Assert.Equal(102, (await auth.Login(email, "wrong", new CancellationTokenSource())).Code);

            var request = new RegistrationRequest { Terms = true, Passwords = new RegistrationRequest.PasswordForm { Password = "p" } };
            request.Email = "new-" + email;
            // The result is not checked here; the account stays unconfirmed, which the Login below
            // depends on.
            await auth.Register(request, new CancellationTokenSource());
            Assert.Equal(106, (await auth.Login(request.Email, "p", new CancellationTokenSource())).Code);
            Assert.True((await auth.ResendConfirmationEmail(request.Email)).HasSucceeded());
            // Two mails are expected: one from registration and one from the resend.
            Assert.Equal(2, _servers.Hosts.SignIn.Outbox.Count(x => x.StartsWith("confirm " + request.Email)));

            // FreePort gives a port that nothing listens on, so the request cannot connect and no
            // sign-in state is set.
            var down = _servers.NewAuthService("http://127.0.0.1:" + Updater.LocalHttpServer.FreePort() + "/auth/");
            Assert.Equal(502, (await down.Login(email, "secret-2", new CancellationTokenSource())).Code);
            Assert.False(down.LoginState.Value);
        }

        [Fact]
        public async Task Two_factor_sign_in_asks_for_the_mailed_code()
        {
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "secret-3");
            _servers.Hosts.SignIn.Accounts[email].TwoFactor = true;

            var login = await auth.Login(email, "secret-3", new CancellationTokenSource());
            // With two-factor on, Login reports a failed status, yet Data.SessionId carries the
            // pending session that the code is checked against.
            Assert.True(login.IsFailedStatus());
            Assert.False(auth.LoginState.Value);

            // Here ChangePassword checks the two-factor code: a wrong code fails and the mailed
            // code completes the sign-in.
            Assert.False((await auth.ChangePassword(login.Data.SessionId, "000000x")).HasSucceeded());
            // Entries read "code <email> <code>".
            string code = _servers.Hosts.SignIn.Outbox.Last(x => x.StartsWith("code " + email)).Split(' ')[2];
            var verified = await auth.ChangePassword(login.Data.SessionId, code);
            Assert.True(verified.HasSucceeded());
            Assert.True(auth.LoginState.Value);
        }

        [Fact]
        public async Task A_remembered_token_signs_in_again_and_an_unknown_one_does_not()
        {
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "secret-4");
            var login = await auth.Login(email, "secret-4", new CancellationTokenSource());
            // The client chooses the remembered value, and ValidateAccount registers it with the
            // server against the signed-in claim.
            string remembered = Guid.NewGuid().ToString();
            Assert.True((await auth.ValidateAccount(email, login.Data.GetClaimValue(), remembered)).HasSucceeded());

            // This new service holds no state of its own, so its success rests on the remembered
            // value alone.
            var later = _servers.NewAuthService();
            var profile = await later.GetProfile(remembered);
            Assert.True(profile.HasSucceeded());
            Assert.Equal(email, profile.Data.GetSubject().Email);
            Assert.True(later.LoginState.Value);

            var unknown = await _servers.NewAuthService().GetProfile(Guid.NewGuid().ToString());
            Assert.Equal(401, unknown.Code);
        }

        [Fact]
        public async Task Restoring_a_password_mails_the_account_a_recovery_note()
        {
            var auth = _servers.NewAuthService();
            string email = await _servers.NewConfirmedAccount(auth, "secret-5");

            Assert.True((await auth.RestorePassword(email)).HasSucceeded());
            // Contains needs an entry equal to exactly "recovery <email>".
            Assert.Contains("recovery " + email, _servers.Hosts.SignIn.Outbox);
        }
    }
}
