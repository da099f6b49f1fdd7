/*
 * Packs an array of layer records and a list of integer indices into one MessagePack chunk named
 * "Resin.json". Both live in the nested Payload, whose keys 0 and 1 fix their positions in the
 * serialized form. The two-argument constructor fills the payload, ToBytes serializes it whole,
 * and FromBytes swaps in a newly deserialized one, so the getters return whatever the last
 * construction or read produced.
 */
using Chunks;
using MessagePack;
using System.Collections.Generic;
using System.IO;
using LayerSerialization;

namespace MessagePackLayers
{
    public class LayerBundle : IChunk
    {   
        [MessagePackObject(false)]
        public class Payload
        {
            [Key(0)]
            public LayerRecord[] Layers {  get; set; }
            
            [Key(1)]
            public List<int> Indices { get; set; }
        }

        /// <summary>
        /// Stored under "Resin.json" although the payload is MessagePack; ResinMetadataJson, which
        /// the ZCodeX job writes beside it, has a name of its own.
        /// </summary>
        public string Name => "Resin.json";
        /// <summary>
        /// Starts non-null with both members null until the two-argument constructor or FromBytes
        /// sets them.
        /// </summary>
        private Payload data = new Payload();

        public LayerRecord[] GetLayers()
        {
            return this.data.Layers;
        }

        private void SetLayers(LayerRecord[] layers)
        {
            this.data.Layers = layers;
        }

        public List<int> GetLayerIndices()
        {
            return this.data.Indices;
        }

        private void SetLayerIndices(List<int> indices)
        {
            this.data.Indices = indices;
        }

        public LayerBundle() { }

        public LayerBundle(LayerRecord[] layers, List<int> indices)
        {
            SetLayers(layers);
            SetLayerIndices(indices);
        }

        public byte[] ToBytes()
        {
            return MessagePackSerializer.Serialize(data);
        }

        public void FromBytes(byte[] bytes)
        {
            using (MemoryStream stream = new MemoryStream(bytes))
            {
                // The payload object is replaced, not filled, so an array taken from GetLayers
                // before this call keeps its old contents.
                this.data = MessagePackSerializer.Deserialize<Payload>(stream);
            }
        }
    }
}
