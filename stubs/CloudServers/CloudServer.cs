// Stand-in for the cloud print service: REST (the account's devices, file uploads, print jobs, the
// terms of use, the app version it asks for) and a SignalR hub that tells the account's connected
// clients what changed. A request belongs to the account whose open session (from the sign-in
// stand-in) its session cookie carries; any other request gets 401. The program's routes are hidden
// strings; Routes holds them as the program builds them.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;

namespace Stubs.CloudServers
{
    public sealed class CloudHub : Hub
    {
        private readonly CloudServer Server;

        public CloudHub(CloudServer server) => Server = server;

        /// <summary>Each connection joins its account's group; one without a session is dropped.</summary>
        public override async Task OnConnectedAsync()
        {
            string email = Server.Account(Context.GetHttpContext().Request);
            if (email == null)
            {
                Context.Abort();
                return;
            }
            await Groups.AddToGroupAsync(Context.ConnectionId, email);
            Server.Connections.AddOrUpdate(email, 1, (_, n) => n + 1);
        }
    }

    public sealed class CloudServer
    {
        public sealed class RouteNames
        {
            public string Connect, Devices, RegisterDevice, UploadFile, CreateJob, AcceptTerms, Terms, Profile;
        }

        public RouteNames Routes = new RouteNames();
        /// <summary>The app version the cloud asks for.</summary>
        public string RequiredVersion = "1.0.0";
        /// <summary>Hub connections by account.</summary>
        public readonly ConcurrentDictionary<string, int> Connections = new ConcurrentDictionary<string, int>();
        /// <summary>Registered devices by account: device id → the registration as sent.</summary>
        public readonly ConcurrentDictionary<string, ConcurrentDictionary<Guid, JsonNode>> Devices = new ConcurrentDictionary<string, ConcurrentDictionary<Guid, JsonNode>>();
        /// <summary>Uploaded files: file id → bytes.</summary>
        public readonly ConcurrentDictionary<Guid, byte[]> Files = new ConcurrentDictionary<Guid, byte[]>();
        public readonly ConcurrentDictionary<string, bool> TermsAccepted = new ConcurrentDictionary<string, bool>();
        private readonly SignInServer _signIn;
        private readonly string _cookieName;
        private IHubContext<CloudHub> _hub;

        public CloudServer(SignInServer signIn, string cookieName)
        {
            _signIn = signIn;
            _cookieName = cookieName;
        }

        public void Map(WebApplication app, string prefix, string hubPath)
        {
            _hub = (IHubContext<CloudHub>)app.Services.GetService(typeof(IHubContext<CloudHub>));
            app.MapHub<CloudHub>(prefix + "/" + hubPath);
            app.Map(prefix + "/{**path}", async (HttpRequest request, string path) => await Answer(request, path ?? ""));
        }

        /// <summary>The account of the session the request's cookie carries (the JWT's xses claim), or null.</summary>
        public string Account(HttpRequest request)
        {
            string token = request.Cookies[_cookieName];
            string[] parts = token?.Split('.');
            if (parts == null || parts.Length < 2)
                return null;
            try
            {
                string payload = parts[1].Replace('-', '+').Replace('_', '/');
                payload += new string('=', (4 - payload.Length % 4) % 4);
                string session = (string)JsonNode.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(payload)))["xses"];
                return session != null && _signIn.Sessions.TryGetValue(session, out var email) ? email : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private async Task<IResult> Answer(HttpRequest request, string path)
        {
            string email = Account(request);
            if (email == null)
                return Results.Json(new JsonObject { ["status"] = "error", ["code"] = 401 }, statusCode: 401);
            var devices = Devices.GetOrAdd(email, _ => new ConcurrentDictionary<Guid, JsonNode>());
            string method = request.Method;
            if (method == "GET" && path == Routes.Connect)
                return Hosts.Reply("success", 200);
            if (method == "GET" && path == Routes.Profile)
                return Hosts.Reply("success", 200, new JsonObject { ["version"] = RequiredVersion });
            if (method == "GET" && path == Routes.Devices)
                return Hosts.Reply("success", 200, new JsonArray(devices.Select(d => (JsonNode)new JsonObject
                {
                    ["id"] = d.Key.ToString(), ["modelName"] = (string)d.Value["deviceName"], ["typeByte"] = (int)d.Value["typeByte"],
                    ["serialNumber"] = (string)d.Value["serialNumber"], ["clientId"] = (string)d.Value["clientId"],
                }).ToArray()));
            if (method == "POST" && path == Routes.RegisterDevice)
            {
                var body = await Hosts.Body(request);
                Guid id = Guid.TryParse((string)body["deviceId"], out var given) && given != Guid.Empty ? given : Guid.NewGuid();
                if (devices.Values.Any(d => (string)d["serialNumber"] == (string)body["serialNumber"]))
                    return Hosts.Reply("error", 409, error: "device already registered");
                devices[id] = body;
                var device = new JsonObject { ["id"] = id.ToString(), ["deviceName"] = (string)body["deviceName"], ["serialNumber"] = (string)body["serialNumber"] };
                await _hub.Clients.Group(email).SendAsync("AddDeviceData", new JsonObject { ["device"] = device });
                return Hosts.Reply("success", 200, id);
            }
            if (method == "POST" && path == Routes.UploadFile)
            {
                var form = await request.ReadFormAsync();
                var file = form.Files.FirstOrDefault();
                if (file == null)
                    return Hosts.Reply("error", 400, error: "no file");
                var copy = new MemoryStream();
                await file.CopyToAsync(copy);
                Guid fileId = Guid.NewGuid();
                Files[fileId] = copy.ToArray();
                return Hosts.Reply("success", 200, new JsonObject { ["fileId"] = fileId.ToString(), ["fileName"] = file.FileName });
            }
            if (method == "POST" && path == Routes.CreateJob)
            {
                var body = await Hosts.Body(request);
                if (!Guid.TryParse((string)body["fileId"], out var fileId) || !Files.ContainsKey(fileId))
                    return Hosts.Reply("error", 404, error: "unknown file");
                var targets = body["deviceIds"].AsArray().Select(x => Guid.Parse((string)x)).ToList();
                if (targets.Any(x => !devices.ContainsKey(x)))
                    return Hosts.Reply("error", 404, error: "unknown device");
                foreach (Guid target in targets)
                    await _hub.Clients.Group(email).SendAsync("RefreshDeviceStatus", 1, new JsonObject { ["deviceId"] = target.ToString(), ["isPending"] = true, ["progress"] = 0 });
                return Hosts.Reply("success", 200, new JsonObject
                {
                    ["id"] = Guid.NewGuid().ToString(),
                    ["devices"] = new JsonArray(targets.Select(x => (JsonNode)new JsonObject { ["id"] = x.ToString(), ["deviceName"] = (string)devices[x]["deviceName"] }).ToArray()),
                    ["metadata"] = body["metadata"]?.DeepClone(),
                });
            }
            if (method == "POST" && path == Routes.AcceptTerms)
            {
                TermsAccepted[email] = (bool?)(await Hosts.Body(request))["privacyPolicy"] == true;
                return Hosts.Reply("success", 200);
            }
            if (method == "POST" && path == Routes.Terms)
            {
                string asked = (string)(await Hosts.Body(request))["email"];
                return Hosts.Reply("success", 200, new JsonObject { ["privacyPolicyDelivered"] = TermsAccepted.TryGetValue(asked ?? "", out var accepted) && accepted });
            }
            return Hosts.Reply("error", 404);
        }
    }
}
