/*
 * Contract for a titled document that holds objects by key: write and read typed values, check
 * whether a key exists, then Save or Load, with progress, cancellation and the last error exposed.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Threading;

namespace ModelStorage
{
    public interface IStorableDocument
    {
        string Title { get; }

        event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        CancellationTokenSource CancelToken { get; set; }

        Exception LastError { get; set; }

        void WriteObject2<T>(string key, T value, SerializationBinder binder = null);

        bool Exists(string key);

        /// <summary>
        /// ReadObject takes the same key and optional binder as WriteObject2, so a value is read
        /// back under the key it was written with.
        /// </summary>
        T ReadObject<T>(string key, SerializationBinder binder = null);

        void Save();

        void Load();
    }
}
