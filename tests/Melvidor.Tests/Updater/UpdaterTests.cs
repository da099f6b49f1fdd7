using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Melvidor.SolviTecUpdater;
using Melvidor.Updater;
using Xunit;

namespace Melvidor.Tests.Updater
{
    /// <summary>A small HTTP server on 127.0.0.1 that answers each path with the bytes given for it, 404 otherwise.</summary>
    public sealed class LocalHttpServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public bool Chunked;
        public string Url { get; }

        public LocalHttpServer()
        {
            Url = $"http://127.0.0.1:{FreePort()}";
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // Background, so a blocked GetContext never keeps the test process alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Binds port 0 so the OS picks an unused port, then releases it for HttpListener; nothing
        /// holds the port in between. Tests also use it to get an address with no listener.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends this thread.
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                if (Files.TryGetValue(context.Request.Url.AbsolutePath, out var body))
                {
                    // With SendChunked no Content-Length header is sent, so the client cannot know
                    // the total size in advance.
                    if (Chunked)
                        context.Response.SendChunked = true;
                    else
                        context.Response.ContentLength64 = body.Length;
                    // HEAD replies keep the length header but must carry no body.
                    if (context.Request.HttpMethod != "HEAD")
                        context.Response.OutputStream.Write(body, 0, body.Length);
                }
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }

    public class UpdaterTests
    {
        [Fact]
        public void DownloaderFetchesAllBytesAndReportsProgress()
        {
            using var server = new LocalHttpServer();
            // The byte cast wraps modulo 256 (i = 40 gives 280, stored as 24), so a dropped or
            // reordered block changes the result.
            var data = Enumerable.Range(0, 300_000).Select(i => (byte)(i * 7)).ToArray();
            server.Files["/setup.exe"] = data;
            var downloader = new Downloader(server.Url + "/setup.exe");
            var percents = new List<int>();
            downloader.PercentChanged += (s, e) => percents.Add(downloader.Percent);

            Assert.Equal(data, downloader.DownloadUpdate());
            Assert.Equal(100, percents.Last());
            Assert.StartsWith("Downloading 100%", downloader.Status);
        }

        [Fact]
        public void DownloaderFetchesAChunkedBodyThatHasNoLength()
        {
            using var server = new LocalHttpServer { Chunked = true };
            var data = Enumerable.Range(0, 300_000).Select(i => (byte)(i * 7)).ToArray();
            server.Files["/setup.exe"] = data;
            var downloader = new Downloader(server.Url + "/setup.exe");

            Assert.Equal(data, downloader.DownloadUpdate());
            Assert.Equal(data.Length, downloader.BytesDownloaded);
        }

        [Fact]
        public void DownloaderCancelReturnsNullAndUnreachableAddressThrows()
        {
            using var server = new LocalHttpServer();
            server.Files["/big"] = new byte[1_000_000];
            var downloader = new Downloader(server.Url + "/big");
            // Cancels on the first progress report; a megabyte leaves the download unfinished at
            // that point.
            downloader.PercentChanged += (s, e) => downloader.Cancel();
            Assert.Null(downloader.DownloadUpdate());

            // FreePort returns a port nobody listens on, so the connection is refused.
            Assert.ThrowsAny<WebException>(() => new Downloader($"http://127.0.0.1:{LocalHttpServer.FreePort()}/x").DownloadUpdate());
        }

        [Fact]
        public void UrlRespondsOnlyForAnAnsweringAddress()
        {
            using var server = new LocalHttpServer();
            server.Files["/setup.exe"] = new byte[10];
            Assert.True(UpdaterHelper.UrlResponds(server.Url + "/setup.exe"));
            Assert.False(UpdaterHelper.UrlResponds(server.Url + "/missing.exe"));
            Assert.False(UpdaterHelper.UrlResponds($"http://127.0.0.1:{LocalHttpServer.FreePort()}/"));
            Assert.False(UpdaterHelper.UrlResponds(" "));
        }

        [Fact]
        public void ArgumentsComeFromTheUpdateConfiguration()
        {
            using var server = new LocalHttpServer();
            var link = server.Url + "/files/Setup-2.0.exe";
            server.Files["/SolviTecConfig.json"] = Encoding.UTF8.GetBytes(
                "{\"status\":\"success\",\"data\":{\"updates\":{\"Stable\":{\"windowsInstallerLink\":\"" + link + "\"}}}}");
            // The variable is process-wide, so the finally block clears it to keep it from leaking
            // into other tests.
            Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", server.Url);
            try
            {
                var args = new Melvidor.SolviTecUpdater.Updater().GetArguments(UpdaterHelper.GetSolvitecUpdateUrl());

                // The file name is the last segment of the link, placed under
                // ApplicationData\Melvidor.
                Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Melvidor", "Setup-2.0.exe"), args[0]);
                Assert.True(Directory.Exists(Path.GetDirectoryName(args[0])));
                Assert.Equal(link, args[1]);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MELVIDOR_UPDATES_URL", null);
            }
        }

        [Fact]
        public void BlankLinkGivesNoArguments()
        {
            // A whitespace-only link yields null rather than arguments.
            Assert.Null(new Melvidor.SolviTecUpdater.Updater().GetArguments("  "));
        }
    }
}
