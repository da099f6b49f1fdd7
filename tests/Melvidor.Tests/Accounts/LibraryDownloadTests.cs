using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using HttpFileDownloads;
using Microsoft.Extensions.Options;
using Xunit;

namespace Melvidor.Tests.Accounts
{
    public class LibraryDownloadTests : IClassFixture<ServersFixture>
    {
        private readonly ServersFixture _servers;

        public LibraryDownloadTests(ServersFixture servers) => _servers = servers;

        [Fact]
        public async Task A_library_file_is_downloaded_and_a_missing_one_reported()
        {
            using (var http = new HttpClient())
                await http.PutAsync(_servers.Hosts.Url + "/files/library/bracket.stl", new ByteArrayContent(new byte[] { 1, 2, 3 }));
            // FirstValue is the session cookie name and ThirdValue the site, matching how
            // NewServices fills AppSettings3.
            var downloader = new FileDownloader(Options.Create(new global::Settings.AppSettings3 { FirstValue = "melvidor_session", ThirdValue = _servers.Hosts.Url + "/" }));

            var file = await downloader.DownloadFile(_servers.Hosts.Url + "/files/library/bracket.stl");
            var copy = new MemoryStream();
            await file.Data.CopyToAsync(copy);
            Assert.Equal(new byte[] { 1, 2, 3 }, copy.ToArray());

            // A missing file gives code 404 and null Data, not an exception.
            var missing = await downloader.DownloadFile(_servers.Hosts.Url + "/files/library/none.stl");
            Assert.Equal(404, missing.Code);
            Assert.Null(missing.Data);
        }
    }
}
