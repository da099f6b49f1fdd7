using System;
using System.Linq;
using System.Reflection;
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
            // the page from the completion handlers. A job that ended before the pool registered
            // it lost them only now and then, so the test runs 50 jobs: with that fault a single
            // run kept passing, while in all but 3 of 440 trials one of the first 31 runs failed.
            for (int i = 0; i < 50; i++)
            {
                var pool = new BackgroundWorkerPool();
                using var done = new ManualResetEventSlim();
                pool.StartBackgroundJob((_, _) => { }, null, (_, e) => { if (e.Error == null) done.Set(); });
                Assert.True(done.Wait(5000), $"job {i} reported nothing");
            }
        }

        [Fact]
        public void CancellingJobsAsOneEndsClearsThePool()
        {
            // A completion handler runs when its job has ended and is still registered: a tab
            // closed then (ResetSession) cancels the pool's jobs.
            var pool = new BackgroundWorkerPool();
            Exception error = null;
            using var done = new ManualResetEventSlim();
            pool.StartBackgroundJob((_, _) => { }, null, (_, _) =>
            {
                try { pool.CancelWorker(); }
                catch (Exception e) { error = e; }
                done.Set();
            });

            Assert.True(done.Wait(5000));
            Assert.Null(error);
        }

        [Fact]
        public void KeysFreedInTurnAreNotHandedOutTwice()
        {
            // Two jobs that end in turn leave their places to be taken again in the other order;
            // three jobs started then still get keys of their own.
            var pool = new BackgroundWorkerPool();
            var jobs = (System.Collections.ICollection)typeof(BackgroundWorkerPool)
                .GetField("backgroundThreads", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pool);
            using var first = new ManualResetEventSlim();
            using var second = new ManualResetEventSlim();
            using var rest = new ManualResetEventSlim();
            pool.StartBackgroundJob((_, _) => first.Wait());
            pool.StartBackgroundJob((_, _) => second.Wait());
            first.Set();
            Assert.True(SpinWait.SpinUntil(() => jobs.Count == 1, 5000));
            second.Set();
            Assert.True(SpinWait.SpinUntil(() => jobs.Count == 0, 5000));

            int[] keys;
            try { keys = Enumerable.Range(0, 3).Select(i => pool.StartBackgroundJob((_, _) => rest.Wait())).ToArray(); }
            finally { rest.Set(); }
            Assert.Equal(new[] { 0, 1, 2 }, keys);
        }

        [Fact]
        public void AJobWaitingToRunKeepsTheWorkerBusy()
        {
            // RunWorkerAsync starts nothing while an earlier job is queued or running; the first
            // job is often still queued when the second call comes.
            for (int i = 0; i < 50; i++)
            {
                var pool = new BackgroundWorkerPool();
                using var hold = new ManualResetEventSlim();
                Assert.NotNull(pool.RunWorkerAsync((_, _) => hold.Wait()));
                var second = pool.RunWorkerAsync((_, _) => { });
                hold.Set();
                Assert.Null(second);
            }
        }
    }
}
