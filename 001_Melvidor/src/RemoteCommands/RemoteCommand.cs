/*
 * Describes one remote command read from JSON, with its id, command text and file reference.
 */
using System;
using Newtonsoft.Json;

namespace RemoteCommands
{
    public class RemoteCommand
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("command")]
        public string Command { get; set; }

        /// <summary>
        /// Nullable, so a command may carry no file id.
        /// </summary>
        [JsonProperty("fileId")]
        public Guid? FileId { get; set; }

        [JsonProperty("filePath")]
        public string FilePath { get; set; }
    }
}
