using System.Collections.Generic;
using ELcJaEoqKCc3ESQC2ZE;
using LongGeometry;
using MessagePack;
using MessagePack.Formatters;

namespace q2Y498olAMdW7c1wITg
{
    /// <summary>
    /// Packs a PolygonSet or Polygon2 as the plain nested lists of points the clipping engine's
    /// paths are in the layer files: MessagePack's own resolver would take these list subclasses
    /// for untyped lists and could not read them back.
    /// </summary>
    public class PolygonSetFormatter : IMessagePackFormatter<PolygonSet>, IMessagePackFormatter<Polygon2>
    {
        public void Serialize(ref MessagePackWriter writer, PolygonSet value, MessagePackSerializerOptions options)
        {
            options.Resolver.GetFormatter<List<List<LongPair>>>().Serialize(ref writer, value == null ? null : new List<List<LongPair>>(value), options);
        }

        public PolygonSet Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            var paths = options.Resolver.GetFormatter<List<List<LongPair>>>().Deserialize(ref reader, options);
            return paths == null ? null : new PolygonSet(paths.ConvertAll(path => new Polygon2(path)));
        }

        public void Serialize(ref MessagePackWriter writer, Polygon2 value, MessagePackSerializerOptions options)
        {
            options.Resolver.GetFormatter<List<LongPair>>().Serialize(ref writer, value, options);
        }

        Polygon2 IMessagePackFormatter<Polygon2>.Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            var path = options.Resolver.GetFormatter<List<LongPair>>().Deserialize(ref reader, options);
            return path == null ? null : new Polygon2(path);
        }
    }
}
