// Stand-in host for the sign-in, cloud, notification, telemetry and update servers: one web server
// on 127.0.0.1 (a free port, or the one given), each server under its own path (/auth/, /notifications/,
// /cloud/, /files/). The program reaches each through its base-address
// setting. Every answer is made from what the request carries and what earlier requests stored.
using System;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Stubs.CloudServers
{
    public sealed class Hosts : IDisposable
    {
        private readonly WebApplication _app;
        public readonly SignInServer SignIn = new SignInServer();
        public readonly NotificationServer Notifications = new NotificationServer();
        public readonly CloudServer Cloud;
        public readonly System.Collections.Concurrent.ConcurrentDictionary<string, byte[]> Files = new System.Collections.Concurrent.ConcurrentDictionary<string, byte[]>();
        public string Url { get; }

        /// <param name="programText">The program's hidden-string accessor (StringTable.GetMessage): the
        /// routes and hubs are named by its texts, as the program asks for them.</param>
        /// <param name="sessionCookie">The name of the session cookie the cloud reads.</param>
        public Hosts(Func<int, string> programText, int port = 0, string sessionCookie = "melvidor_session")
        {
            Cloud = new CloudServer(SignIn, sessionCookie);
            Cloud.Routes = new CloudServer.RouteNames { Connect = programText(77758), Devices = programText(80852), RegisterDevice = programText(80344), UploadFile = programText(80408), CreateJob = programText(81156), AcceptTerms = programText(80294), Terms = programText(80780), Profile = programText(80710) };
            Notifications.Routes = new NotificationServer.RouteNames { List = programText(79936), PageSize = programText(79998), Dismiss = programText(79906), ClearAll = programText(79878), Count = programText(80064), Localized = programText(80022), LocalizedEnd = programText(80050), MarkRead = programText(80116), NewNotification = programText(80200) };
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Services.AddSignalR();
            builder.Services.AddSingleton(Cloud);
            _app = builder.Build();
            _app.UseWebSockets();
            SignIn.Map(_app, "/auth");
            Notifications.Map(_app, "/notifications", programText(80166));
            Cloud.Map(_app, "/cloud", programText(18102));
            // The file store (library files, update manifests and installers): a PUT keeps what it
            // carries under its path, a GET or HEAD gives it back.
            _app.MapPut("/files/{**path}", async (HttpRequest request, string path) =>
            {
                var copy = new System.IO.MemoryStream();
                await request.Body.CopyToAsync(copy);
                Files[path] = copy.ToArray();
                return Results.Ok();
            });
            _app.MapMethods("/files/{**path}", new[] { "GET", "HEAD" }, (string path) =>
                Files.TryGetValue(path, out var bytes) ? Results.Bytes(bytes) : Results.NotFound());
            _app.StartAsync().GetAwaiter().GetResult();
            Url = _app.Urls.First();
        }

        /// <summary>Runs until Ctrl+C or SIGTERM stops the servers.</summary>
        public void WaitForShutdown() => _app.WaitForShutdown();

        /// <summary>The reply shape of every server: {status, code, error, data}.</summary>
        public static IResult Reply(string status, int code, object data = null, string error = null)
        {
            return Results.Json(new JsonObject
            {
                ["status"] = status,
                ["code"] = code,
                ["error"] = error,
                ["data"] = data == null ? null : JsonSerializer.SerializeToNode(data),
            });
        }

        public static async Task<JsonNode> Body(HttpRequest request)
        {
            return await JsonNode.ParseAsync(request.Body);
        }

        public void Dispose()
        {
            _app.StopAsync().GetAwaiter().GetResult();
            _app.DisposeAsync().AsTask().GetAwaiter().GetResult();
        }
    }
}
