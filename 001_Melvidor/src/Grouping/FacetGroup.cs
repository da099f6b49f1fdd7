using System;
using System.Collections.Generic;
using System.Linq;
using Slicing.Geometry;
using FacetModel;

namespace Grouping;

/// <summary>
/// Groups a list of <see cref="PendingEdge"/> items and a list of <see cref="Facet"/> items under an identifying number.
/// </summary>
internal class FacetGroup(List<PendingEdge> elements, List<Facet> facets, int revision)
{
    /// <summary>
    /// List of <see cref="PendingEdge"/> items
    /// </summary>
    internal List<PendingEdge> GetElements() => elements;

    /// <summary>
    /// List of <see cref="Facet"/> items
    /// </summary>
    internal List<Facet> GetFacets() => facets;

    /// <summary>
    /// Number used for equality and hashing.
    /// </summary>
    internal int GetRevision() => revision;
    /// <summary>
    /// The revision decides equality and the hash code, so changing it while the group sits in a
    /// HashSet or Dictionary key makes it unfindable.
    /// </summary>
    internal void SetRevision(int value) => revision = value;

    /// <summary>
    /// Returns the sum of both list counts, taken at the time of the call.
    /// </summary>
    internal int GetTotalCount() => GetElements().Count + GetFacets().Count;

    /// <summary>
    /// Two groups with the same revision are equal even when their lists differ.
    /// </summary>
    public override bool Equals(object obj)
    {
        return obj is FacetGroup other && GetRevision() == other.GetRevision();
    }

    public override int GetHashCode()
    {
        return GetRevision().GetHashCode();
    }

    public override string ToString() =>
        $"{{TriVertices: {GetElements().Count}, HullTriangles: {GetFacets().Count}, CreatedByVertexAt: {GetRevision()}";
}
