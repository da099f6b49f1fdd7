/*
 * Holds the JSON body returned for an upload: the uploaded file's Guid, its metadata, and the
 * Guids of the devices involved. Newtonsoft.Json maps each property to the lower-camel-case name
 * given in its JsonProperty attribute.
 */
namespace UploadModels {
    //Class for upload request's response
    public partial class UploadResponse
    {
        /// <summary>
        /// Stays Guid.Empty if the JSON has no "fileId".
        /// </summary>
        private System.Guid fileId;
        /// <summary>
        /// Stays null if the JSON has no "metadata".
        /// </summary>
        private gqZNajhA0fNTEsPK06f.FileMetadata metadata;
        
        [Newtonsoft.Json.JsonProperty("deviceIds")]
        public System.Collections.Generic.List<System.Guid> DeviceIds
        {
            get
            {
                return deviceIds;
            }
            set
            {
                deviceIds = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("fileId")]
        public System.Guid FileId
        {
            get
            {
                return fileId;
            }
            set
            {
                fileId = value;
            }
        }

        [Newtonsoft.Json.JsonProperty("metadata")]
        public gqZNajhA0fNTEsPK06f.FileMetadata Metadata
        {
            get
            {
                return metadata;
            }
            set
            {
                metadata = value;
            }
        }
    }
}
