using System.Linq;
using System.Text;

namespace Melvidor.ZCode.Implementation.ZCodex
{
    /// <summary>
    /// Section that stores layers, material usages and pauses as one JSON document.
    /// </summary>
    public class ZCodeX2AdditionalMetadata : Chunks.IChunk
    {
        private readonly string _name;

        /// <summary>
        /// Gets section name in the ZCodeX file.
        /// </summary>
        public string Name => _name;

        private ResinMetaLayer[] _layers;
        private MaterialUsageX2[] _materialUsages;
        private Pause[] _pauses;

        /// <summary>
        /// Array of resin layers.
        /// </summary>
        public ResinMetaLayer[] Layers
        {
            get { return _layers; }
            set { _layers = value; }
        }

        /// <summary>
        /// Array of material usages.
        /// </summary>
        public MaterialUsageX2[] MaterialUsages
        {
            get { return _materialUsages; }
            set { _materialUsages = value; }
        }

        /// <summary>
        /// Array of pauses.
        /// </summary>
        public Pause[] Pauses
        {
            get { return _pauses; }
            set { _pauses = value; }
        }

        /// <summary>
        /// Serialize data to the bytes array.
        /// </summary>
        /// <returns>Serialized data as the array of bytes.</returns>
        public byte[] ToBytes()
        {
            // Serializes the whole object, so public properties such as Name are written too;
            // FromBytes reads back only the three arrays.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);

            return Encoding.UTF8.GetBytes(json);
        }

        /// <summary>
        /// Deserialize data from bytes array.
        /// </summary>
        /// <param name="bytes">Bytes array</param>
        public void FromBytes(byte[] bytes)
        {
            // A null result here, for example from the text "null", makes the next line throw.
            var additionalMetadata = Newtonsoft.Json.JsonConvert.DeserializeObject<ZCodeX2AdditionalMetadata>(Encoding.UTF8.GetString(bytes));

            // The three arrays are copied from a temporary instance because the name is readonly
            // and is set only by the constructor.
            Layers = additionalMetadata.Layers;
            MaterialUsages = additionalMetadata.MaterialUsages;
            Pauses = additionalMetadata.Pauses;
        }

        public ZCodeX2AdditionalMetadata()
        {
            _name = StringResources.StringTable.GetMessage(87210);
        }
    }
}
