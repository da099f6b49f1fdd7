/*
 * Writes a polygon list as a four-element MessagePack array: type code, rings, capacity, then
 * count. The rings go through the resolver's formatter for lists of point lists. Reading consumes
 * the same four elements in the same order but keeps only the type and the rings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MessagePack;
using MessagePack.Formatters;
using MessagePackModels;
using LongGeometry;
using Vx5DPymOXC6MC7Jmbli;

namespace MessagePackFormatters
{
    public class PolygonListFormatter : IMessagePackFormatter<MessagePackPolygonList>
    {
        public void Serialize(ref MessagePackWriter writer, MessagePackPolygonList value, MessagePackSerializerOptions options)
        {
            writer.WriteArrayHeader(4);
            // The reader applies the same byte cast before converting back to the type code, so
            // the written integer stays within 0 to 255.
            writer.Write((int)(byte)value.GetPolygonType());
            options.Resolver.GetFormatter<List<List<LongPair>>>().Serialize(ref writer, value, options);
            writer.Write(value.Capacity);
            writer.Write(value.Count);
        }

        public MessagePackPolygonList Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            reader.ReadArrayHeader();
            var type = reader.ReadInt32();
            var data = options.Resolver.GetFormatter<List<List<LongPair>>>().Deserialize(ref reader, options);
            // Capacity and count are read only to move past them and are not checked against the
            // rings.
            reader.ReadInt32();
            reader.ReadInt32();
            return new MessagePackPolygonList((PolygonTypeCode)(byte)type, data);
        }
    }
}
