/*
 * Runs DoWorkEventHandler delegates as tasks, each tracked in a dictionary under a small integer
 * key with its cancellation source. The task body, its continuation and CancelWorker all share
 * that dictionary. When a job ends, its task's finally block passes the captured exception to the
 * completion handlers, and a continuation then removes the entry. RunWorkerAsync refuses while any
 * tracked job is unfinished, but StartBackgroundJob does no such check. CancelWorker signals every
 * source and empties the dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BackgroundTasks
{
    public class BackgroundWorkerPool : App.Background.IBackgroundWorker
    {
        #region Fields
        /// <summary>
        /// Maps each job key to its task and the cancellation source that task was created with.
        /// </summary>
        private readonly IDictionary<int, Tuple<Task, CancellationTokenSource>> backgroundThreads;
        #endregion

        #region Constructor
        public BackgroundWorkerPool()
        {
            backgroundThreads = new Dictionary<int, Tuple<Task, CancellationTokenSource>>();
        }
        #endregion

        #region Public methods
        public bool IsWorkerBusy()
        {
            return backgroundThreads.Any(x => !x.Value.Item1.IsCompleted);
        }

        public int? RunWorkerAsync(DoWorkEventHandler dw, object[] parameters = null, params RunWorkerCompletedEventHandler[] fn)
        {
            // Returns null instead of a key when any job is still waiting or running, so this
            // entry point never overlaps jobs.
            if (IsWorkerBusy()) return null;
            return StartBackgroundJob(dw, parameters, fn);
        }

        public int StartBackgroundJob(DoWorkEventHandler dw, object[] parameters = null, params RunWorkerCompletedEventHandler[] fnList)
        {
            // Keys are reused, so a key can come back once its job's entry has been removed.
            var key = GetFreeKey();
            var token = new CancellationTokenSource();
            var cancel = token.Token;

            var thread = new Task(() =>
            {
                Exception ex = null;
                try
                {
                    dw.Invoke(this, new DoWorkEventArgs(parameters));
                }
                catch (AggregateException agEx)
                {
                    // Keeps the whole aggregate if any inner exception is not a cancellation. If
                    // all are cancellations, only the first is reported:
                    // [OperationCanceledException, IOException] gives the aggregate, and
                    // [OperationCanceledException] alone gives that one exception.
                    ex = agEx.InnerExceptions.FirstOrDefault(e => !(e is OperationCanceledException)) != null
                        ? agEx
                        : agEx.InnerExceptions.FirstOrDefault();
                }
                catch (Exception e)
                {
                    ex = e;
                }
                finally
                {
                    token.Dispose();
                    // Handlers run only while the entry is present, so after CancelWorker has
                    // cleared the dictionary they are skipped, unless a new job has taken the same
                    // key.
                    if (fnList != null && backgroundThreads.ContainsKey(key))
                    {
                        foreach (var item in fnList)
                        {
                            item?.Invoke(this,
                                new RunWorkerCompletedEventArgs(backgroundThreads[key].Item1.Status, ex, backgroundThreads[key].Item1.IsCanceled));
                        }
                    }

                    
                }
            }, token.Token);

            // set on complete delegate
            thread.ContinueWith((x) =>
            {
                if (backgroundThreads.ContainsKey(key)) backgroundThreads.Remove(key);
                x.Dispose();
            }, cancel);

            // The entry is added before Start so that the finally block and the continuation can
            // find the key.
            backgroundThreads.Add(key, new Tuple<Task, CancellationTokenSource>(thread, token));
            thread.Start();

            return key;
        }

        public void CancelWorker()
        {
            foreach (var thread in backgroundThreads)
            {
                try
                {
                    thread.Value.Item2.Cancel();
                }
                catch (ObjectDisposedException)
                {
                    // The job has ended and disposed its source; there is nothing left to cancel.
                }
            }
            // Clearing removes the jobs from IsWorkerBusy at once, even if their tasks are still
            // running.
            backgroundThreads.Clear();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Returns the lowest unused non-negative key by walking the keys in ascending order. With
        /// {0,1,3} it returns 2, with {0,1} it returns 2, and with none or {2,3} it returns 0.
        /// </summary>
        private int GetFreeKey()
        {
            using (var e = backgroundThreads.OrderBy(x => x.Key).GetEnumerator())
            {
                if (!e.MoveNext()) return 0;

                var key = e.Current.Key + 1;
                if (key != 1) return 0;

                while (e.MoveNext())
                {
                    if (e.Current.Key > key) return key;
                    key++;
                }

                return key;
            }
        }
        #endregion
    }
}
