namespace TriangleEdges
{
    /// <summary>
    /// The side of a triangle an edge lies on: AB is V1-V2, BC is V2-V3, CA is V3-V1. MeshRepairer
    /// adds 3 to a side (values 3..5) to mark a neighbour whose shared edge runs the same way, and
    /// FlipTriangle finds a side's list at (value + 1) mod 3 (0 Primary, 1 Secondary, 2 Tertiary),
    /// so BC comes first.
    /// </summary>
    public enum EdgeSide
    {
        BC,
        CA,
        AB
    }
}
