using System.Threading;
using BackgroundTasks;
using Xunit;

namespace Melvidor.Tests.StartAndUi
{
    public class BackgroundJobTests
    {
        [Fact]
        public void AJobThatEndsAtOnceStillReportsItsCompletion()
        {
            // The page services run slicing, saving and support jobs through this pool and tell
            // the page from the completion handlers.
            var pool = new BackgroundWorkerPool();
            using var done = new ManualResetEventSlim();
            pool.StartBackgroundJob((_, _) => { }, null, (_, e) => { if (e.Error == null) done.Set(); });
            Assert.True(done.Wait(5000));
        }
    }
}
