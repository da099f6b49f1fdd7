/*
 * Provides four fixed lists of integer indexes through IIndexSource. Every call builds a new list,
 * so a caller's edits are not seen by later calls.
 */
using System.Collections.Generic;
using Data.Sequences;

namespace SupportIds.Default
{
    public class DefaultSupportIdSets : IIndexSource
    {
        /// <summary>
        /// The order is kept as written, not sorted: 20 comes before 14. The values 8 and -1 appear
        /// here and also in ToolIndexes.
        /// </summary>
        public List<int> LayerIndexes()
        {
            return new List<int>
            {
                1,
                2,
                3,
                8,
                -1,
                9,
                10,
                11,
                12,
                20,
                14,
                21,
                27,
                28
            };
        }

        public List<int> MaterialIndexes()
        {
            return new List<int>
            {
                24,
                25
            };
        }

        public List<int> ToolIndexes()
        {
            return new List<int>
            {
                8,
                -1,
                15,
                16,
                17
            };
        }

        public List<int> NozzleIndexes()
        {
            return new List<int>
            {
                22
            };
        }
    }
}
