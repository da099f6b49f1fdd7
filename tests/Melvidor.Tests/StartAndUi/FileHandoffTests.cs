using System.Linq;
using System.Threading;
using App.Resin.Printing;
using App.State;
using Microsoft.Extensions.DependencyInjection;
using PipeIpc;
using PipeServerPooling;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class FileHandoffTests
    {
        [Fact]
        public void FilesSentByASecondInstanceOpenInTabsOfTheRunningInstance()
        {
            // The running instance listens with the pool MainWindow creates, whose handler
            // (OnPipeMessageReceived) loads each file into a tab, one at a time; a second instance
            // hands its files over with PipeClient.SendAll.
            using ServiceProvider services = TabStripTests.Services(s => s.AddSingleton<IResinFileFormats>(new TabStripTests.Formats()));
            var strip = new TabStripTests.Strip(services.GetRequiredService<IApplicationContext>(), services);
            // One signal per file sent; the wait below gives up after 5 s so a lost message fails
            // instead of hanging.
            var loaded = new CountdownEvent(2);
            var pool = new PipeServerPool((_, file) =>
            {
                // The lock keeps loads into the strip one at a time, as the running instance does,
                // even if the pool serves connections on separate threads.
                lock (strip)
                    strip.LoadFile(file);
                loaded.Signal();
            });
            try
            {
                // The pool must be listening before SendAll, or the files have nowhere to go.
                Assert.True(PipeClient.IsPipeAvailable());
                PipeClient.SendAll(new[] { "/models/a.stl", "/models/b.stl" });

                Assert.True(loaded.Wait(5000));
                var starts = strip.GetAllTabs().Select(t => ((TabStripTests.Tab)t).Start).ToArray();
                Assert.Equal(2, starts.Length);
                // Contains is used because the files may be loaded in either order.
                Assert.Contains(starts, s => s.Contains("loadSupportedFile") && s.Contains("/models/a.stl"));
                Assert.Contains(starts, s => s.Contains("loadSupportedFile") && s.Contains("/models/b.stl"));
            }
            finally
            {
                // Stopping in finally frees the pipe for later tests even when an assert fails.
                pool.Stop();
            }
        }
    }
}
