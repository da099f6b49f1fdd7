using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using PipeIpc;
using PipeServerPooling;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class FileHandoffTests
    {
        [Fact]
        public void FilesSentByASecondInstanceReachTheRunningInstancesHandler()
        {
            // The running instance listens with the pool MainWindow creates (its handler loads each
            // file into a tab); a second instance hands its files over with PipeClient.SendAll.
            var received = new BlockingCollection<string>();
            var pool = new PipeServerPool((_, file) => received.Add(file));
            try
            {
                Assert.True(PipeClient.IsPipeAvailable());
                PipeClient.SendAll(new[] { "/models/a.stl", "/models/b.3mf" });

                var files = new[] { Take(received), Take(received) };
                Assert.Equal(new[] { "/models/a.stl", "/models/b.3mf" }, files.OrderBy(f => f));
            }
            finally
            {
                pool.Stop();
            }
        }

        private static string Take(BlockingCollection<string> items)
        {
            Assert.True(items.TryTake(out var item, 5000));
            return item;
        }
    }
}
