/*
 * MessagePack formatter that writes a Vector3 as a three-element array of X, Y and Z, and reads it
 * back as doubles narrowed to float.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Numerics;

namespace Vector3Formatters
{
    public class Vector3Formatter : IMessagePackFormatter<Vector3>
    {
        public void Serialize(ref MessagePackWriter writer, Vector3 value, MessagePackSerializerOptions options)
        {
            writer.WriteArrayHeader(3);
            writer.Write(value.X);
            writer.Write(value.Y);
            writer.Write(value.Z);
        }
        public Vector3 Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // The header is read to step past it, and three numbers then follow in X, Y, Z order.
            reader.ReadArrayHeader();

            var x = reader.ReadDouble();
            var y = reader.ReadDouble();
            var z = reader.ReadDouble();
            return new Vector3((float)x, (float)y, (float)z);
        }
    }
}
