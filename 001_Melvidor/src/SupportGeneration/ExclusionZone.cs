using System.Collections.Generic;
using LongGeometry;

namespace SupportGeneration
{
    /// <summary>
    /// The path of one resin cross brace: the start and end point of each leg (grid units) with
    /// the Z of each point, and the brace radius. ResinSliceWorker records one per brace.
    /// </summary>
    public class ExclusionZone
    {
        public float Radius { get; }

        public List<LongPair> Points { get; } = new List<LongPair>();

        public List<float> Heights { get; } = new List<float>();

        public ExclusionZone(float radius)
        {
            Radius = radius;
        }
    }
}
