/*
 * Syncs models from a path into a slicing session, reports progress, takes an optional token
 * source, and returns an IProfileStorage.
 */
using System;
using System.ComponentModel;
using System.Threading;
using App.Slicing.Session;
using ProfileStorage;

namespace ModelSync
{
    public interface IModelSync
    {
        IProfileStorage SyncModels(string path, ISlicingSession session, EventHandler<ProgressChangedEventArgs> progressChanged, CancellationTokenSource cancelToken = null);
    }
}
