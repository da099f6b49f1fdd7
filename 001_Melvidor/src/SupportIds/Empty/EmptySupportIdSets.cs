/*
 * Implements IIndexSource with each of its four methods returning a new empty list, so callers get
 * no indexes and no null result.
 */
using System.Collections.Generic;
using Data.Sequences;

namespace SupportIds.Empty
{
    public class EmptySupportIdSets : IIndexSource
    {
        public List<int> LayerIndexes()
        {
            return new List<int>();
        }

        public List<int> MaterialIndexes()
        {
            return new List<int>();
        }

        public List<int> ToolIndexes()
        {
            return new List<int>();
        }

        public List<int> NozzleIndexes()
        {
            return new List<int>();
        }
    }
}
