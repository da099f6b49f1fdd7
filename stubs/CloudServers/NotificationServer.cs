// Stand-in for the notification server: REST (list, unread count, mark as read, dismiss, clear,
// translations) and a SignalR hub that pushes each new notification to the connected clients.
// The program's routes are hidden strings; Routes holds them as the program builds them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR;

namespace Stubs.CloudServers
{
    public sealed class NotificationHub : Hub
    {
        /// <summary>Clients connected so far.</summary>
        public static int Connections;

        public override Task OnConnectedAsync()
        {
            Interlocked.Increment(ref Connections);
            return base.OnConnectedAsync();
        }
    }

    public sealed class NotificationServer
    {
        public sealed class RouteNames
        {
            public string List, PageSize, Count, Dismiss, ClearAll, Localized, LocalizedEnd, MarkRead, NewNotification;
        }

        public sealed class Item
        {
            public int Id;
            public string Title, Content;
            public bool Read;
            public DateTime Date = DateTime.UtcNow;
        }

        public RouteNames Routes = new RouteNames();
        public readonly ConcurrentDictionary<int, Item> Items = new ConcurrentDictionary<int, Item>();
        /// <summary>Translations by language: what the translation route answers.</summary>
        public readonly ConcurrentDictionary<string, Dictionary<string, string>> Translations = new ConcurrentDictionary<string, Dictionary<string, string>>();
        private IHubContext<NotificationHub> _hub;
        private int _lastId;

        public void Map(WebApplication app, string prefix, string hubPath)
        {
            _hub = (IHubContext<NotificationHub>)app.Services.GetService(typeof(IHubContext<NotificationHub>));
            app.MapHub<NotificationHub>(prefix + "/" + hubPath);
            app.Map(prefix + "/{**path}", async (HttpRequest request, string path) => await Answer(request, path ?? ""));
        }

        /// <summary>A new notification, as the server's back end makes one: stored and pushed to the hub's clients.</summary>
        public async Task<Item> Publish(string title, string content)
        {
            var item = new Item { Id = Interlocked.Increment(ref _lastId), Title = title, Content = content };
            Items[item.Id] = item;
            await _hub.Clients.All.SendAsync(Routes.NewNotification, Json(item));
            return item;
        }

        private async Task<IResult> Answer(HttpRequest request, string path)
        {
            string method = request.Method;
            if (method == "GET" && path == Routes.Count)
                return Hosts.Reply("success", 200, Items.Values.Count(x => !x.Read));
            if (method == "DELETE" && path == Routes.ClearAll)
            {
                Items.Clear();
                return Hosts.Reply("success", 200);
            }
            if (method == "PATCH" && path == Routes.MarkRead)
            {
                var body = await Hosts.Body(request);
                int first = (int)body["firstItemId"], last = (int)body["lastItemId"];
                foreach (var item in Items.Values.Where(x => x.Id >= Math.Min(first, last) && x.Id <= Math.Max(first, last)))
                    item.Read = true;
                return Hosts.Reply("success", 200);
            }
            if (method == "DELETE" && path.StartsWith(Routes.Dismiss) && int.TryParse(path.Substring(Routes.Dismiss.Length), out int id))
                return Items.TryRemove(id, out _) ? Hosts.Reply("success", 200) : Hosts.Reply("error", 404);
            if (method == "GET" && path.StartsWith(Routes.List))
            {
                var parts = path.Substring(Routes.List.Length).Split(new[] { Routes.PageSize }, StringSplitOptions.None);
                int lastItemId = int.Parse(parts[0]), size = int.Parse(parts[1]);
                var page = Items.Values.Where(x => lastItemId <= 0 || x.Id < lastItemId).OrderByDescending(x => x.Id).Take(size);
                return Hosts.Reply("success", 200, new JsonArray(page.Select(x => (JsonNode)Json(x)).ToArray()));
            }
            if (method == "GET" && path.StartsWith(Routes.Localized) && path.EndsWith(Routes.LocalizedEnd))
            {
                string language = path.Substring(Routes.Localized.Length, path.Length - Routes.Localized.Length - Routes.LocalizedEnd.Length);
                return Translations.TryGetValue(language, out var texts)
                    ? Hosts.Reply("success", 200, JsonSerializer.Serialize(texts))
                    : Hosts.Reply("error", 404);
            }
            return Hosts.Reply("error", 404);
        }

        private static JsonObject Json(Item item)
        {
            return new JsonObject { ["id"] = item.Id, ["title"] = item.Title, ["content"] = item.Content, ["type"] = 0, ["date"] = item.Date, ["parameters"] = new JsonArray() };
        }
    }
}
