namespace Q7qEICRjcEbtURjEC6r
{
    /// <summary>
    /// The side of a triangle an edge lies on: AB is V1-V2, BC is V2-V3, CA is V3-V1. MeshRepairer
    /// adds 3 to a side (values 3..5) to mark a neighbour whose shared edge runs the same way.
    /// </summary>
    public enum EdgeSide
    {
        AB,
        BC,
        CA
    }
}
