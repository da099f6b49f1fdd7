/*
 * Internal contract exposing origin and destination segments, three sweep events named Min, Max
 * and Size, and a bounding box.
 */
using BoundingBoxes;
using Geometry.Segments;
using Geometry.Sweep;

namespace StateSnapshots
{
    internal interface IStateSnapshot
    {
        Segment Origin { get; }
        Segment Destination { get; }
        SweepEvent Min { get; }
        SweepEvent Max { get; }
        SweepEvent Size { get; }
        BoundingBox Bounds { get; }
    }
}
