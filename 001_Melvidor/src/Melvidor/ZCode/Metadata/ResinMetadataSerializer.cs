/*
 * Converts one ResinMetadata object to UTF-8 JSON with Newtonsoft.Json and back; FromBytes
 * replaces the property with the deserialized object.
 */
using Melvidor.ZCode.Implementation.ZCodex;

namespace Melvidor.ZCode.Metadata
{
    public class ResinMetadataSerializer : IZCodeSection
    {
        public string Name => "{ResinMetadata}";

        public ResinMetadata ResinMetadata { get; set; }

        public ResinMetadataSerializer()
        {
        }

        public ResinMetadataSerializer(ResinMetadata resinMetadata)
        {
            ResinMetadata = resinMetadata;
        }

        public byte[] ToBytes ()
        {
            // A null ResinMetadata serializes as the JSON text null, which FromBytes turns back
            // into null.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject( ResinMetadata );
            return System.Text.Encoding.UTF8.GetBytes( json );
        }

        public void FromBytes( byte[] bytes )
        {
            string json = System.Text.Encoding.UTF8.GetString( bytes );
            ResinMetadata = Newtonsoft.Json.JsonConvert.DeserializeObject<ResinMetadata>( json );
        }
    }
}
