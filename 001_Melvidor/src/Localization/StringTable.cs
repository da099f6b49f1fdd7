/*
 * Base for fixed lookup tables, where subclasses fill an int-keyed dictionary in their
 * constructors and callers read it through the indexer, which throws KeyNotFoundException for a
 * missing key.
 */
using System.Collections.Generic;

namespace Localization
{
    public abstract class StringTable
    {
        private Dictionary<int, string> entries;

        protected Dictionary<int, string> GetEntries()
        {
            return entries;
        }

        protected void SetEntries(Dictionary<int, string> value)
        {
            entries = value;
        }

        protected StringTable()
        {
            entries = new Dictionary<int, string>();
        }

        public string this[int index]
        {
            get { return GetEntries()[index]; }
        }
    }
}
