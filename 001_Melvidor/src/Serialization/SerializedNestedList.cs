/*
 * Maps a nested point list to MessagePack under integer keys: a header, then the list's own
 * contents, then its capacity and count.
 */
using System.Collections.Generic;

using MessagePack;

using LongGeometry;
using H0gCbPAyXAntPPOPNGY;

namespace Serialization
{
    [MessagePackObject(keyAsPropertyName:false)]
    public partial class SerializedNestedList : List<List<LongPair>>
    {
        #region ➤ MessagePack Serialization
        [Key(0)]
        public ListHeader Header { get { return header; } }

        /// <summary>
        /// Returns the instance itself, so its inner lists are what gets written under this key.
        /// </summary>
        [Key(1)]
        public List<List<LongPair>> Items => this;
       
        /// <summary>
        /// The new modifier hides the base members so these read-only wrappers over the base values
        /// can carry Key attributes.
        /// </summary>
        [Key(2)]
        public new int Capacity => base.Capacity;

        [Key(3)]
        public new int Count => base.Count;
        #endregion
    }
}
