/*
 * Writes a contour layer as a four-element MessagePack array in this order: its kind as a byte,
 * its polygons through the resolver's PolygonSet formatter, then Capacity and Count. Reading
 * follows the same order and rebuilds the layer from the kind and polygons alone.
 */
using ItemKind;
using MessagePack;
using MessagePack.Formatters;
using Layers;
using PolygonSets;

namespace LayerFormatters
{
    public class ContourLayerFormatter : IMessagePackFormatter<ContourLayer>
    {
        public void Serialize(ref MessagePackWriter writer, ContourLayer value, MessagePackSerializerOptions options)
        {
            writer.WriteArrayHeader(4);
            writer.Write((byte)value.Type());
            options.Resolver.GetFormatter<PolygonSet>().Serialize(ref writer, value, options);
            writer.Write(value.Capacity);
            writer.Write(value.Count);
        }

        public ContourLayer Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            reader.ReadArrayHeader();
            var type = reader.ReadInt32();
            var polygons = options.Resolver.GetFormatter<PolygonSet>().Deserialize(ref reader, options);
            // Capacity and Count are read only to move past them; the rebuilt layer never receives
            // them.
            reader.ReadInt32();
            reader.ReadInt32();
            return new ContourLayer((ContourKind)(byte)type, polygons);
        }
    }
}
