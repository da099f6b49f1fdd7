/*
 * Caches polygon lists in the shared CacheStore under a string key built from a Measurements
 * object's counts, thickness, opacity and revision. Contains, Add and Get all lock syncLock, so
 * callers sharing one instance serialize through those methods; the lock covers only access made
 * through them.
 */
using Metrics;
using Storage.Indexing;
using Nesting.Parts;
using System;
using System.Linq;
using System.Text;
using PolygonTools;

namespace Storage.Caching
{
    public class ResultCache
    {
        public ResultCache(CacheStore a) { this.Store = a; }
        public bool Contains(Measurements a)
        {
            lock (this.syncLock)
            {
                string key = this.BuildKey(a);

                if (this.Store.Entries.ContainsKey(key))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Thickness and Opacity are multiplied by 10000 and rounded to int, so close values can
        /// share a key; for example Thickness 0.25 becomes 2500.
        /// </summary>
        private string BuildKey(Measurements a)
        {
            return
                "MD" +
                a.MinCount +
                ":" + a.MaxCount +
                ":MW" + (int)Math.Round(a.Thickness * 10000f) +
                ":MNW" + (int)Math.Round(a.Opacity * 10000f) +
                ":SFJ" + a.Revision;
        }

        /// <summary>
        /// Converts Samples with flag b before storing, and a second Add for the same key throws
        /// instead of overwriting. The key is built before the lock is taken.
        /// </summary>
        internal void Add(Measurements a, bool b = false)
        {
            string key = this.BuildKey(a);
            lock (this.syncLock)
            {
                if (!this.Store.Entries.ContainsKey(key))
                {
                    this.Store.Entries.Add(key, PolygonConverter.Convert(a.Samples, b).ToList());
                }
                else
                {
                    throw new Exception("ChordPointerData already exists");
                }
            }
        }

        /// <summary>
        /// Converts the stored list with flag b and returns the result, or null when no entry
        /// matches the key.
        /// </summary>
        public Polygon2[] Get(Measurements a, bool b = false)
        {
            lock (this.syncLock)
            {
                string key = this.BuildKey(a);

                if (this.Store.Entries.ContainsKey(key))
                {
                    return PolygonConverter.Convert(this.Store.Entries[key].ToArray(), b);
                }
                else
                {
                    return null;
                }
            }
        }
        public object syncLock = new object();
        public CacheStore Store;
    }
}
