/*
 * Carries an arbitrary byte array as a chunk named under the fixed "Model" prefix, so a blob named
 * "part.stl" becomes "Model/part.stl". ToBytes and FromBytes pass the same array reference through
 * unchanged.
 */
using Chunks;

namespace NamedBlobs
{
    public class NamedBlob : IChunk
    {
        private string blobName;
        private byte[] blobData;

        /// <summary>
        /// Computed on each access, so SetBlobName also changes the chunk name.
        /// </summary>
        public string Name => GetNamePrefix() + "/" + GetBlobName();

        public static string GetNamePrefix()
        {
            return "Model";
        }

        public string GetBlobName()
        {
            return this.blobName;
        }

        public void SetBlobName(string name)
        {
            this.blobName = name;
        }

        public byte[] GetBlobData()
        {
            return this.blobData;
        }

        public void SetBlobData(byte[] data)
        {
            this.blobData = data;
        }

        public NamedBlob(string name, byte[] data)
        {
            SetBlobName(name);
            SetBlobData(data);
        }

        public byte[] ToBytes()
        {
            return GetBlobData();
        }

        public void FromBytes(byte[] bytes)
        {
            SetBlobData(bytes);
        }
    }
}
