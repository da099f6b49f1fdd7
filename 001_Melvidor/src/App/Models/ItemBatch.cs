/*
 * Holds a list of timed request points together with a list of segments, storing both lists as
 * passed in without copying.
 */
using System.Collections.Generic;
using Geometry.WeightedSegments;
using Timeline;

namespace App.Models
{
    public class ItemBatch
    {
        public readonly List<TimedPoint> Requests;

        private readonly List<Segment> segments;

        public ItemBatch(List<TimedPoint> requests, List<Segment> segments)
        {
            this.segments = segments;
            Requests = requests;
        }

        /// <summary>
        /// Hands out the stored list itself, so caller changes show up in this batch.
        /// </summary>
        public List<Segment> GetSegments() => segments;
    }
}
