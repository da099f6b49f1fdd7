using System.Collections.Generic;
using LongGeometry;

namespace PolygonPaths
{
    /// <summary>
    /// One path of the clipping engine: points in integer coordinates (millimetres times 1e7),
    /// closed or open as the caller adds it.
    /// </summary>
    [MessagePack.MessagePackFormatter(typeof(MessagePack.Formatters.GenericCollectionFormatter<LongPair, Polygon2>))]
    public class Polygon2 : List<LongPair>
    {
        public Polygon2()
        {
        }

        public Polygon2(int capacity) : base(capacity)
        {
        }

        public Polygon2(IEnumerable<LongPair> points) : base(points)
        {
        }
    }
}
