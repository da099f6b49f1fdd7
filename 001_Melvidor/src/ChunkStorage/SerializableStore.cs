/*
 * Keeps named byte-array entries in a dictionary and leaves writing them to a stream and reading
 * them back to subclasses through the abstract Save and Load. A chunk goes in under its Name as
 * the bytes from ToBytes, and comes back by passing the same object to GetItem2222, which fills it
 * with FromBytes. Subclasses report percentage progress, and subscribers hear only of changed
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Chunks;
using Persistence;


namespace ChunkStorage;

public abstract class SerializableStore : IPersistable {
    protected readonly int BufferSize;
    protected readonly IDictionary<string, byte[]> Entries;
    protected int Progress;

    private Exception lastError;
    private EventHandler<ProgressChangedEventArgs> progressChanged;


    protected SerializableStore() {
        // 0x2000 is 8192 bytes.
        BufferSize = 0x2000;
        Entries = new Dictionary<string, byte[]>();
        SetLastError(null);
    }

    public abstract bool Save(Stream fileStream);
    public abstract bool Load(Stream p0);

    public void AddItem(IChunk a) {
        // Indexer assignment replaces an entry that has the same name instead of throwing.
        Entries[a.Name] = a.ToBytes();
    }

    public void AddItem(string a, byte[] b) {
        Entries[a] = b;
    }

    public T GetItem2222<T>(T item) where T : IChunk {
        // Throws KeyNotFoundException if no entry has this name, so check Contains first; the same
        // instance is filled and returned.
        item.FromBytes(Entries[item.Name]);
        return item;
    }

    public byte[] GetItem2222(string a) {
        return Entries[a];
    }

    public bool Contains(IChunk a) {
        return Entries.ContainsKey(a.Name);
    }

    public event EventHandler<ProgressChangedEventArgs> ProgressChanged {
        add {
            EventHandler<ProgressChangedEventArgs> seen = progressChanged, expected;
            do {
                expected = seen;
                // If another thread changed the field after it was read, CompareExchange returns
                // the newer delegate and the loop combines again, so no subscription is lost
                // without a lock.
                seen = Interlocked.CompareExchange(ref progressChanged, (EventHandler<ProgressChangedEventArgs>)Delegate.Combine(expected, value), expected);
            } while (seen != expected);
        }
        remove {
            EventHandler<ProgressChangedEventArgs> seen = progressChanged, expected;
            do {
                expected = seen;
                seen = Interlocked.CompareExchange(ref progressChanged, (EventHandler<ProgressChangedEventArgs>)Delegate.Remove(expected, value), expected);
            } while (seen != expected);
        }
    }

    public Exception LastError => lastError;

    protected void SetLastError(Exception a) {
        lastError = a;
    }

    protected void ReportProgress(long position, long length) {
        // For example, position 512 of length 2048 gives 25.
        ReportProgress((int) (position * 100.0 / length));
    }

    protected void ReportProgress(int newProgress) {
        // With no subscriber, Progress is left unchanged; a repeated value is dropped, so each
        // percentage is raised once in a row.
        if (progressChanged == null || newProgress == Progress) {
            return;
        }

        Progress = newProgress;
        progressChanged(this, new ProgressChangedEventArgs(newProgress, null));
    }

    /// <summary>
    /// Copies c elements starting at index b of a into a new array of length c.
    /// </summary>
    protected static T[] CopyRange<T>(T[] a, int b, int c) {
        T[] d = new T[c];
        Array.Copy(a, b, d, 0, c);
        return d;
    }
}
