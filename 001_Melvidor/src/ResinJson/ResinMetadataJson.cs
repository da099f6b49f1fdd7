/*
 * Round-trips a ResinMetadata object through Newtonsoft JSON. FromBytes always replaces the
 * property with a newly deserialized object.
 */
using System.Text;
using Newtonsoft.Json;
using Chunks;
using Melvidor.ZCode.Implementation.ZCodex;

namespace ResinJson
{
    /// <summary>
    /// Job chunk holding the resin metadata, stored as UTF-8 JSON under the name "ResinMetadata.json".
    /// </summary>
    public class ResinMetadataJson : IChunk
    {
        public string Name => "ResinMetadata.json";
        public ResinMetadata ResinMetadata { get; set; }

        /// <summary>
        /// Parameterless so an empty chunk can be created and then filled by FromBytes.
        /// </summary>
        public ResinMetadataJson() { }

        public ResinMetadataJson(ResinMetadata resinMetadata)
        {
            this.ResinMetadata = resinMetadata;
        }

        public byte[] ToBytes()
        {
            // A null property serializes as the JSON text null, which reads back as null.
            string data = JsonConvert.SerializeObject(ResinMetadata);
            return Encoding.UTF8.GetBytes(data);
        }

        public void FromBytes(byte[] bytes)
        {
            string str = Encoding.UTF8.GetString(bytes);
            this.ResinMetadata = JsonConvert.DeserializeObject<ResinMetadata>(str);
        }
    }
}
