using System.Collections.Generic;
using PolygonPaths;

namespace PolygonSets
{
    /// <summary>
    /// A set of paths of the clipping engine, such as the outlines and holes of one layer.
    /// </summary>
    [MessagePack.MessagePackFormatter(typeof(MessagePack.Formatters.GenericCollectionFormatter<Polygon2, PolygonSet>))]
    public class PolygonSet : List<Polygon2>
    {
        public PolygonSet()
        {
        }

        public PolygonSet(int capacity) : base(capacity)
        {
        }

        public PolygonSet(IEnumerable<Polygon2> paths) : base(paths)
        {
        }
    }
}
