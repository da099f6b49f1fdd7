/*
 * Contract for a container of chunks that is saved to and loaded from streams; items are added
 * either as an IChunk or as a name with bytes, and LastError is exposed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Chunks;

namespace Persistence
{
    public interface IPersistable
    {
        bool Save(Stream fileStream);

        bool Load(Stream stream);

        Exception LastError { get; }

        void AddItem(IChunk chunk);

        void AddItem(string name, byte[] data);

        /// <summary>
        /// The generic overload is constrained to IChunk and returns the same type it is given.
        /// </summary>
        T GetItem2222<T>(T item) where T : IChunk;

        byte[] GetItem2222(string name);

        bool Contains(IChunk chunk);

        event EventHandler<ProgressChangedEventArgs> ProgressChanged;
    }
}
