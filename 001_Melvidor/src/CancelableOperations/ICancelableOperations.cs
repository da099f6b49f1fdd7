/*
 * Tracks cancellation by string key: begin operations under one or several keys, each returning a
 * CancellationTokenSource, then cancel, query, unregister or reset them.
 */
using System.Collections.Generic;
using System.Threading;

namespace CancelableOperations
{
    public interface ICancelableOperations
    {
        CancellationTokenSource BeginOperation(string key);

        CancellationTokenSource BeginOperations(List<string> keys);

        void Unregister(string key);

        void UnregisterAll(List<string> keys);

        void Cancel(string key);

        void Reset();

        bool IsCanceled(string key);
    }
}
