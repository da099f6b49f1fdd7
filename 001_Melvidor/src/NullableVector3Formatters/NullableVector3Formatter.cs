/*
 * MessagePack formatter for a nullable Vector3. Null is written as nil, and any other value as a
 * three-element array of X, Y and Z in that order.
 */
using MessagePack;
using MessagePack.Formatters;
using System.Numerics;

namespace NullableVector3Formatters
{
    public class NullableVector3Formatter : IMessagePackFormatter<Vector3?>
    {
        public void Serialize(ref MessagePackWriter writer, Vector3? value, MessagePackSerializerOptions options)
        {
            if (value == null) {
                writer.WriteNil();
                return;
            }          
            writer.WriteArrayHeader(3);
            writer.Write(value.Value.X);
            writer.Write(value.Value.Y);
            writer.Write(value.Value.Z);
        }
        public Vector3? Deserialize(ref MessagePackReader reader, MessagePackSerializerOptions options)
        {
            // A nil token is consumed and yields null. Otherwise the array header is read, then
            // three numbers are read as double and narrowed to float for X, Y and Z.
            if (reader.TryReadNil()) {
                return null;
            }

            reader.ReadArrayHeader();

            var x = reader.ReadDouble();
            var y = reader.ReadDouble();
            var z = reader.ReadDouble();
            return new Vector3((float)x, (float)y, (float)z);
        }
    }
}
