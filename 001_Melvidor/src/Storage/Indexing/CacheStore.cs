/*
 * Holds the keyed polygon lists and creates a ResultCache pointing back at itself, so store and
 * cache reference each other.
 */
using Storage.Caching;
using Nesting.Parts;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Storage.Indexing
{
    public class CacheStore
    {
        public Dictionary<string, List<Polygon2>> Entries;
        public ResultCache Cache;
        public CacheStore() { this.Entries = new Dictionary<string, List<Polygon2>>(); this.Cache = new ResultCache(this); }
    }
}
