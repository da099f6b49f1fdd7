/*
 * Wraps printer metadata as a UTF-8 JSON chunk named "metadata.json". The ZCodeType constructor
 * picks the concrete class up front, and FromBytes depends on that choice: the bytes become a
 * ZCodeX2Metadata only when the held object already is one, and a ZCodeMetadata otherwise.
 */
using Newtonsoft.Json;
using System.Text;
using Melvidor.ZCode.Implementation;
using Melvidor.ZCode.Implementation.ZCodex;
using Melvidor.Printers.Enums;
using Chunks;
using PrintHeaders;

namespace MetadataBinding
{
    public class MetadataContainer : IChunk
    {
        public string Name => "metadata.json";
        private IPrinterInfo metadata;

        public IPrinterInfo GetMetadata()
        {
            return this.metadata;
        }

        public void SetMetadata(IPrinterInfo metadata)
        {
            this.metadata = metadata;
        }

        public MetadataContainer(IPrinterInfo metadata)
        {
            SetMetadata(metadata);
        }

        public MetadataContainer(ZCodeType type)
        {
            // A type not listed here leaves metadata null, so a later FromBytes reads the bytes as
            // ZCodeMetadata.
            switch (type)
            {
                case ZCodeType.ZCodeX:
                    SetMetadata(new ZCodeMetadata());
                    break;
                case ZCodeType.ZCodeX2:
                case ZCodeType.Zcs3d:
                case ZCodeType.AmCoe:
                    SetMetadata(new ZCodeX2Metadata());
                    break;
            }
        }

        public byte[] ToBytes()
        {
            string data = JsonConvert.SerializeObject(GetMetadata());
            return Encoding.UTF8.GetBytes(data);
        }

        public void FromBytes(byte[] bytes)
        {
            string str = Encoding.UTF8.GetString(bytes);

            // The existing instance only selects the target type; its values are discarded and a
            // new object takes its place.
            if (GetMetadata() is ZCodeX2Metadata) SetMetadata(JsonConvert.DeserializeObject<ZCodeX2Metadata>(str));
            else SetMetadata(JsonConvert.DeserializeObject<ZCodeMetadata>(str));

        }
    }
}
