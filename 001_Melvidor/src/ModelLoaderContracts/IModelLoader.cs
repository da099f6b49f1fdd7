/*
 * Reads Model3 objects from a stream, reports progress through ProgressChanged, and exposes a
 * settable CancellationTokenSource and an IsLoaded flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Melvidor.Data;

namespace ModelLoaderContracts
{
    public interface IModelLoader
    {
        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        CancellationTokenSource CancelToken { get; set; }

        bool IsLoaded { get; }

        List<Model3> Load(Stream stream);
    }
}
