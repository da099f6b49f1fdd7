/*
 * One placed model for JSON: a Guid id, x and y as doubles, a float rotation and a fitted flag,
 * each under a lowercase key.
 */
using Newtonsoft.Json;
using System;

namespace PlacedModels
{
    public class PlacedModel
    {
        /// <summary>
        /// Left unset, this is Guid.Empty, which serializes as an all-zero Guid string.
        /// </summary>
        private Guid id;
        private double x;
        private double y;
        /// <summary>
        /// Rotation is a float while the coordinates are doubles, so rotation carries less
        /// precision.
        /// </summary>
        private float rotation;
        private bool fitted;

        [JsonProperty("id")]
        public Guid Id { get => id; set => id = value; }
        [JsonProperty("x")]
        public double X { get => x; set => x = value; }
        [JsonProperty("y")]
        public double Y { get => y; set => y = value; }
        [JsonProperty("rotation")]
        public float Rotation { get => rotation; set => rotation = value; }
        [JsonProperty("fitted")]
        public bool Fitted { get => fitted; set => fitted = value; }
    }
}
