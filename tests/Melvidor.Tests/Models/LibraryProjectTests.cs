using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using App.State;
using Melvidor.Notifications.Abstract;
using Melvidor.Shared.Implementations.Library;
using Melvidor.Tests.Accounts;
using Melvidor.View.Abstracts;
using Microsoft.Extensions.DependencyInjection;
using ProjectSerialization;
using Xunit;

namespace Melvidor.Tests.Models
{
    /// <summary>
    /// The library page saves a project (its XML) through the jsLibrary object the first browser
    /// tab binds: each part is downloaded from the library site (the local stand-in) into the
    /// application folder.
    /// </summary>
    public class LibraryProjectTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public LibraryProjectTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public void LibraryProjectPartsAreFetchedInOrderAndAMissingOneReported()
        {
            using var services = _servers.NewServices();
            string folder = Path.Combine(_servers.Data, "library-project");
            services.GetRequiredService<IApplicationContext>().AppSettings.ApplicationFolder = folder;
            var reported = new List<(string Icon, object File)>();
            services.GetRequiredService<INotificationService>().OnAddNewNotification += (_, n) => { lock (reported) reported.Add((n.Icon, n.GetParameters()["Version"])); };
            var project = new Project { Parts = new List<Part> { new Part { WebFile = _servers.Hosts.Url + "/files/library/cube.stl" }, new Part { WebFile = _servers.Hosts.Url + "/files/library/lost.stl" } } };

            services.GetRequiredService<IJsLibrary>().SaveProjectToLibrary(project.ToXmlString());

            for (int i = 0; i < 200 && reported.Count < 2; i++)
                Thread.Sleep(50);
            // Each part is fetched in order and reported by its file name. A download counts as done
            // when its status reads "success"; the downloader's status is a hidden text, which the
            // hidden-string stand-in leaves as its key, so here only the error branch can be seen.
            Assert.Equal(new object[] { "cube.stl", "lost.stl" }, reported.Select(r => r.File));
            Assert.Equal("ZErrorOccuredWhileDownloadingFileFromLibrary", reported[1].Icon);
            Assert.True(Directory.Exists(folder));
            Assert.False(File.Exists(Path.Combine(folder, "lost.stl")));
        }
    }
}
