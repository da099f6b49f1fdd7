/*
 * Describes a range of items by its first and last id, which Newtonsoft.Json maps to "firstItemId"
 * and "lastItemId".
 */
using Newtonsoft.Json;


namespace ItemRanges
{
    #nullable disable
    /// <summary>
    /// No check ties the two ids together; each can be set independently.
    /// </summary>
    public class ItemRange
    {
        private int firstItemId;
        private int lastItemId;
        
        [JsonProperty(PropertyName="firstItemId")]
        public int FirstItemId
        {
            get => firstItemId;
            set => firstItemId = value;
        }
        
        [JsonProperty(PropertyName="lastItemId")]
        public int LastItemId
        {
            get => lastItemId;
            set => lastItemId = value;
        }
    }
}
