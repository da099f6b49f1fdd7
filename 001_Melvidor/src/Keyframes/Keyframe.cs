/*
 * A keyframe record holding a nullable time, start and end polygons, a weight, a duration, a delay
 * and a repeat count.
 */
using System.Collections.Concurrent;

namespace Keyframes
{
    public class Keyframe
    {
        public double? Time;

        public object Payload;

        public PolygonSets.PolygonSet Easing;

        public int Sequence;

        public Nesting.Parts.Polygon2 Start;

        public Nesting.Parts.Polygon2 End;

        public float Weight;

        public double Duration;

        public double Delay;

        public int Repeat;
    }
}
