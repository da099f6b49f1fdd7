/*
 * A MessagePack-serializable list of point rings that carries a polygon type code, which
 * GetPolygonType returns from the _type field.
 */
using System.Collections.Generic;
using MessagePack;
using LongGeometry;
using Vx5DPymOXC6MC7Jmbli;
using System.Runtime.CompilerServices;

namespace MessagePackModels
{
    [MessagePackObject]
    public partial class MessagePackPolygonList : List<List<LongPair>>
    {
        [SpecialName]
        public PolygonTypeCode GetPolygonType()
        {
            return _type;
        }
    }
}
