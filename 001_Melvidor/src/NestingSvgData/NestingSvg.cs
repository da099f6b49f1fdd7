/*
 * One SVG rendering for JSON: markup text, an integer nestingId and an offPlatformCount, all under
 * camel-case keys.
 */
using Newtonsoft.Json;

namespace NestingSvgData
{
    public class NestingSvg
    {
        private int nestingId;
        private string svg;
        /// <summary>
        /// Nothing here computes or checks this count; it is whatever the caller stores.
        /// </summary>
        private int offPlatformCount;
        [JsonProperty("nestingId")]
        public int NestingId { get => nestingId; set => nestingId = value; }
        [JsonProperty("svg")]
        public string Svg { get => svg; set => svg = value; }
        [JsonProperty("offPlatformCount")]
        public int OffPlatformCount { get => offPlatformCount; set => offPlatformCount = value; }
    }
}
