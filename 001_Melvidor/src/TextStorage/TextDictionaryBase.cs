/*
 * Base class for integer-keyed text: subclasses fill or swap the map, and callers read strings by
 * id.
 */
using System.Collections.Generic;

namespace TextStorage
{
    public abstract class TextDictionaryBase
    {
        protected Dictionary<int, string> entries;

        protected TextDictionaryBase()
        {
            entries = new Dictionary<int, string>();
        }

        protected Dictionary<int, string> GetEntries() => entries;

        protected void SetEntries(Dictionary<int, string> value) => entries = value;

        /// <summary>
        /// An id not in the map throws KeyNotFoundException.
        /// </summary>
        public string this[int id] => GetEntries()[id];
    }
}
