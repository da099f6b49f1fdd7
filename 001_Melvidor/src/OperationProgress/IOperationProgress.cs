/*
 * Contract that pairs a settable CancellationTokenSource with a ProgressChanged event.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace OperationProgress
{
    public interface IOperationProgress
    {
        CancellationTokenSource CancelToken { get; set; }

        event EventHandler<ProgressChangedEventArgs> ProgressChanged;
    }
}
