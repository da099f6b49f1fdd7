/*
 * Copies an object graph by serializing it to a memory stream and reading it back, using either
 * BinaryFormatter or MessagePack.
 */
using System.IO;
using MessagePack;
using System.Runtime.Serialization.Formatters.Binary;

namespace Melvidor.Shared.Helpers
{
    public static class CloneHelper
    {
        public static T DeepClone<T>(this T obj)
        {
            using (var stream = new MemoryStream())
            {
                // BinaryFormatter throws if any type in the graph is not marked serializable.
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, obj);
                // Rewinding is required; without it, deserialization would start at the end of the
                // written data.
                stream.Position = 0;

                return (T)formatter.Deserialize(stream);
            }
        }

        public static T DeepCloneByMessagePack<T>(T obj)
        {
            using (var stream = new MemoryStream())
            {
                MessagePackSerializer.Serialize(stream, obj);
                stream.Position = 0;
                return MessagePackSerializer.Deserialize<T>(stream);
            }
        }
    }
}
