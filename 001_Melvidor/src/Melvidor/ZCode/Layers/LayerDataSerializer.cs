/*
 * Stores an array of layers and a list of layer ids together in one payload object and converts it
 * to and from MessagePack bytes. The getters hand out the payload's own collections. FromBytes
 * swaps in a newly deserialized payload, so references obtained earlier keep pointing to the old
 * data.
 */
using System.Collections.Generic;
using System.IO;
using MessagePack;

namespace Melvidor.ZCode.Layers
{
    public class LayerDataSerializer : IZCodeSection
    {
        private LayerDataPayload payload;

        public string Name => "{Resin}";

        public Layer[] GetLayers()
        {
            return payload.Layers;
        }

        private void SetLayers( Layer[] layers )
        {
            payload.Layers = layers;
        }

        public List<int> GetLayerIds()
        {
            return payload.LayerIds;
        }

        private void SetLayerIds( List<int> layerIds )
        {
            payload.LayerIds = layerIds;
        }

        public LayerDataSerializer()
        {
            payload = new LayerDataPayload();
        }

        public LayerDataSerializer( Layer[] layers, List<int> layerIds )
        {
            payload = new LayerDataPayload();
            SetLayers( layers );
            SetLayerIds( layerIds );
        }

        public byte[] ToBytes ()
        {
            return MessagePackSerializer.Serialize( payload );
        }

        public void FromBytes( byte[] bytes )
        {
            using ( MemoryStream stream = new MemoryStream( bytes ) )
            {
                payload = MessagePackSerializer.Deserialize<LayerDataPayload>( stream );
            }
        }

        [MessagePackObject]
        public class LayerDataPayload
        {
            /// <summary>
            /// The integer keys fix each member's position in the serialized array, so changing
            /// them makes previously written bytes decode into the wrong members.
            /// </summary>
            [Key( 0 )]
            public Layer[] Layers { get; set; }

            [Key( 1 )]
            public List<int> LayerIds { get; set; }
        }
    }
}
