using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Selection;

/// <summary>
/// Set of vertices together with a tolerance value.
/// </summary>
internal class VertexSelection
{
    /// <summary>
    /// The set is stored as passed, not copied, so changes made through the caller's reference show
    /// up here and the other way round.
    /// </summary>
    private readonly HashSet<Vector3> vertexSet;
    private float tolerance;

    internal HashSet<Vector3> GetVertexSet() => vertexSet;

    internal float GetTolerance() => tolerance;
    internal void SetTolerance(float value) => tolerance = value;

    /// <summary>
    /// Initializes a new instance with specified arguments.
    /// </summary>
    internal VertexSelection(HashSet<Vector3> vertexSet, float tolerance)
    {
        this.vertexSet = vertexSet;
        SetTolerance(tolerance);
    }

    /// <summary>
    /// The tolerance is printed under the label SupportArea.
    /// </summary>
    public override string ToString() =>
        $"{{Vertices: {GetVertexSet().Count}, SupportArea: {GetTolerance()}";
}
