using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace CommTaskCancellation
{
    /// <summary>
    /// Contains a dictionary of comm tasks and CancellationTokenS giving information whetherused task cancelled or not.
    /// </summary>
    public class CancellationTokensHolder : RegistryBase
    {
        /// <summary>
        /// Holds one token source per TaskId.
        /// </summary>
        public Dictionary<TaskId, CancellationTokenSource> Tasks = new Dictionary<TaskId, CancellationTokenSource>();

        /// <summary>
        /// Add new CancellationTokenSource to a given comm task and returns it.
        /// </summary>
        public CancellationTokenSource Register(TaskId task)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            // Any existing source for the task is replaced without being cancelled, so tokens
            // handed out earlier no longer see Cancel for this task.
            Tasks[task] = cancellationTokenSource;
            return cancellationTokenSource;
        }

        /// <summary>
        /// Check whether a given comm task was cancelled or is not registered.
        /// </summary>
        public bool IsCancelledOrMissing(TaskId task)
        {
            // A missing key yields the default pair with a null value, which counts as missing.
            var (key, value) = Tasks.FirstOrDefault(t => t.Key == task);
            return value == null || value.IsCancellationRequested;
        }

        /// <summary>
        /// Request the given comm task cancellation.
        /// </summary>
        public void Cancel(TaskId task)
        {
            if (Tasks.TryGetValue(task, out var cancellationTokenSource))
            {
                cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Cancels all pending tasks.
        /// </summary>
        public void CancelAll()
        {
            // Errors from one Cancel are swallowed so the rest still get cancelled; the sources
            // stay registered.
            foreach (var (_, value) in Tasks)
            {
                try
                {
                    value.Cancel();
                }
                catch
                {
                }
            }
        }

        public CancellationTokenSource GetOrCreate(TaskId task)
        {
            if (!Tasks.TryGetValue(task, out var cancellationTokenSource))
            {
                // An existing source is reused even if already cancelled.
                return Register(task);
            }

            return cancellationTokenSource;
        }
    }
}
