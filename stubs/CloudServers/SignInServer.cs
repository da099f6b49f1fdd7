// Stand-in for the sign-in service (accounts, sessions, two-factor, remember-me tokens; the licence
// route, the one machine bound to an account, refuses). What a real service would e-mail
// (confirmation links, recovery notes, two-factor codes) goes to Outbox, where a test reads it, and
// to Mailed (the console, when run by hand).
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;

namespace Stubs.CloudServers
{
    public sealed class SignInServer
    {
        public sealed class Account
        {
            public int Id;
            public string Email, Password, FirstName, LastName;
            public bool Confirmed, TwoFactor;
        }

        public readonly ConcurrentDictionary<string, Account> Accounts = new ConcurrentDictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Open sessions: session id → e-mail.</summary>
        public readonly ConcurrentDictionary<string, string> Sessions = new ConcurrentDictionary<string, string>();
        public readonly ConcurrentQueue<string> Outbox = new ConcurrentQueue<string>();
        /// <summary>Told each outbox entry as it is added.</summary>
        public Action<string> Mailed;
        private readonly ConcurrentDictionary<string, string> _confirmations = new ConcurrentDictionary<string, string>();
        private readonly ConcurrentDictionary<string, (string Email, string Code)> _twoFactor = new ConcurrentDictionary<string, (string, string)>();
        private readonly ConcurrentDictionary<string, string> _remembered = new ConcurrentDictionary<string, string>();
        private readonly Random _random = new Random();

        public void Map(IEndpointRouteBuilder app, string prefix)
        {
            app.MapPost(prefix + "/API/Account/Create", async (HttpRequest request) =>
            {
                var body = await Hosts.Body(request);
                string email = (string)body["email"];
                if (string.IsNullOrWhiteSpace(email) || body["terms"]?.GetValue<bool>() != true)
                    return Hosts.Reply("error", 400, error: "email and terms are required");
                var account = new Account { Id = Accounts.Count + 1, Email = email, Password = (string)body["passwords"]?["password"], FirstName = (string)body["first_name"], LastName = (string)body["last_name"] };
                if (!Accounts.TryAdd(email, account))
                    return Hosts.Reply("error", 409, error: "account exists");
                SendConfirmation(request, prefix, email);
                return Hosts.Reply("success", 200, new { email });
            });
            app.MapGet(prefix + "/confirm/{link}", (string link) =>
            {
                if (!_confirmations.TryRemove(link, out var email))
                    return Hosts.Reply("error", 404);
                Accounts[email].Confirmed = true;
                return Hosts.Reply("success", 200, true);
            });
            app.MapPost(prefix + "/API/Account/ResendEmail", async (HttpRequest request) =>
            {
                string email = (string)(await Hosts.Body(request))["email"];
                if (email == null || !Accounts.TryGetValue(email, out var account) || account.Confirmed)
                    return Hosts.Reply("error", 404, false);
                SendConfirmation(request, prefix, email);
                return Hosts.Reply("success", 200, true);
            });
            app.MapPost(prefix + "/Account/RecoveryAccount", async (HttpRequest request) =>
            {
                string email = (string)(await Hosts.Body(request))["email"];
                if (email == null || !Accounts.ContainsKey(email))
                    return Hosts.Reply("error", 404, false);
                Mail($"recovery {email}");
                return Hosts.Reply("success", 200, true);
            });
            app.MapPost(prefix + "/API/Account/Login", async (HttpRequest request) =>
            {
                var body = await Hosts.Body(request);
                if (!Accounts.TryGetValue((string)body["login"] ?? "", out var account))
                    return Hosts.Reply("error", 100, error: "unknown account");
                if (account.Password != (string)body["password"])
                    return Hosts.Reply("error", 102, error: "wrong password");
                if (!account.Confirmed)
                    return Hosts.Reply("error", 106, error: "account not confirmed");
                if (account.TwoFactor)
                {
                    string sessionId = Guid.NewGuid().ToString("N");
                    string code = _random.Next(100000, 1000000).ToString();
                    _twoFactor[sessionId] = (account.Email, code);
                    Mail($"code {account.Email} {code}");
                    return Hosts.Reply("fail", 200, new JsonObject { ["session_id"] = sessionId });
                }
                return Hosts.Reply("success", 200, new JsonObject { ["token"] = OpenSession(account) });
            });
            app.MapPost(prefix + "/API/Account/EnableToken", async (HttpRequest request) =>
            {
                var body = await Hosts.Body(request);
                if (!_twoFactor.TryGetValue((string)body["session_id"] ?? "", out var pending) || pending.Code != (string)body["token"])
                    return Hosts.Reply("error", 401, error: "wrong code");
                _twoFactor.TryRemove((string)body["session_id"], out _);
                return Hosts.Reply("success", 200, new JsonObject { ["token"] = OpenSession(Accounts[pending.Email]) });
            });
            app.MapPost(prefix + "/UpgradeAccount", async (HttpRequest request) =>
            {
                var body = await Hosts.Body(request);
                string email = Email(request);
                string token = (string)body["token"];
                if (email == null || !Accounts.ContainsKey(email) || string.IsNullOrEmpty(token))
                    return Hosts.Reply("error", 400, false);
                _remembered[token] = email;
                return Hosts.Reply("success", 200, true);
            });
            app.MapPost(prefix + "/API/Auth/ValidateToken", async (HttpRequest request) =>
            {
                string token = (string)(await Hosts.Body(request))["token"] ?? "";
                if (_remembered.TryGetValue(token, out var email))
                    return Hosts.Reply("success", 200, new JsonObject { ["token"] = OpenSession(Accounts[email]) });
                return Hosts.Reply("error", 401, error: "unknown token");
            });
            app.MapGet(prefix + "/Session{session}", (string session) =>
                Sessions.TryRemove(session, out _) ? Hosts.Reply("success", 200) : Hosts.Reply("error", 404));
            // The licence route (the one machine an account is bound to): a licence server's
            // stand-in refuses every request. The reply carries an empty device, which matches no
            // machine; the program reads the device of every answer.
            app.MapMethods(prefix + "/API/Account/RegisterDevice", new[] { "GET", "POST" }, () =>
                Hosts.Reply("error", 403, new JsonObject(), error: "licence refused"));
        }

        /// <summary>Mails the link that confirms the account: the address it was asked at, then /confirm/.</summary>
        private void SendConfirmation(HttpRequest request, string prefix, string email)
        {
            string link = Guid.NewGuid().ToString("N");
            _confirmations[link] = email;
            Mail($"confirm {email} {request.Scheme}://{request.Host}{prefix}/confirm/{link}");
        }

        private void Mail(string note)
        {
            Outbox.Enqueue(note);
            Mailed?.Invoke(note);
        }

        private static string Email(HttpRequest request)
        {
            string header = request.Headers["email"];
            return string.IsNullOrEmpty(header) ? null : Encoding.UTF8.GetString(Convert.FromBase64String(header));
        }

        /// <summary>A new session, as an unsigned JWT whose subject is the account and whose xses claim is the session id.</summary>
        private string OpenSession(Account account)
        {
            string session = Guid.NewGuid().ToString("N");
            Sessions[session] = account.Email;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var subject = new JsonObject { ["id"] = account.Id, ["email"] = account.Email, ["first_name"] = account.FirstName, ["last_name"] = account.LastName, ["is_confirmed"] = account.Confirmed };
            var payload = new JsonObject { ["iss"] = "sign-in stand-in", ["iat"] = now, ["exp"] = now + 3600, ["sub"] = subject.ToJsonString(), ["xses"] = session, ["sexp"] = (now + 3600).ToString() };
            return Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}") + "." + Base64Url(payload.ToJsonString()) + ".";
        }

        private static string Base64Url(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
