/*
 * Top-level JSON container that pairs a list of nesting layouts with a list of SVG renderings;
 * Newtonsoft maps each list to a camel-case key. Both lists start empty, so a freshly built result
 * serializes as two empty arrays rather than nulls.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using NestingLayout;
using NestingSvgData;

namespace Nesting
{
    public class NestingResult
    {
        private List<NestingItem> nestingItems;
        private List<NestingSvg> nestingSvgs;

        public NestingResult()
        {
            nestingItems = new List<NestingItem>();
            nestingSvgs = new List<NestingSvg>();
        }

        [JsonProperty("nestingItems")]
        public List<NestingItem> NestingItems { get => nestingItems; set => nestingItems = value; }
        [JsonProperty("nestingSvgs")]
        public List<NestingSvg> NestingSvgs { get => nestingSvgs; set => nestingSvgs = value; }
    }
}
