/*
 * One nesting layout for JSON: an integer id and the models placed in it, written under camel-case
 * keys.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PlacedModels;

namespace NestingLayout
{
    public class NestingItem
    {
        private int nestingId;
        /// <summary>
        /// Never initialized here, so it stays null until something assigns Models.
        /// </summary>
        private List<PlacedModel> models;

        [JsonProperty("nestingId")]
        public int NestingId { get => nestingId; set => nestingId = value; }
        [JsonProperty("models")]
        public List<PlacedModel> Models { get => models; set => models = value; }
    }
}
