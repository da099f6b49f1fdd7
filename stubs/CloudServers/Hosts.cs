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

        /// <param name="notificationHub">The path of the notification hub under /notifications/, as the program names it.</param>
        /// <param name="cloudHub">The path of the device hub under /cloud/, as the program names it.</param>
        /// <param name="sessionCookie">The name of the session cookie the cloud reads.</param>
        public Hosts(int port = 0, string notificationHub = "hub", string cloudHub = "hub", string sessionCookie = "melvidor_session")
        {
            Cloud = new CloudServer(SignIn, sessionCookie);
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            builder.Services.AddSignalR();
            builder.Services.AddSingleton(Cloud);
            _app = builder.Build();
            _app.UseWebSockets();
            SignIn.Map(_app, "/auth");
            Notifications.Map(_app, "/notifications", notificationHub);
            Cloud.Map(_app, "/cloud", cloudHub);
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
