using System;
using System.Collections.Generic;
using System.Numerics;
using VectorBounds;

namespace FacetModel;

/// <summary>
/// Represents a triangle in 3D space composed of three vertices and stores its normalized vector.
/// </summary>
internal class Facet
{
    /// <summary>
    /// Vertex order sets the winding that the ray tests use as edge1 = B - A and edge2 = C - A, so
    /// swapping two vertices flips the sign of every determinant computed from this facet.
    /// </summary>
    private readonly Vector3 vertexA;
    private readonly Vector3 vertexB;
    private readonly Vector3 vertexC;
    private readonly Vector3 normal;
    private readonly int angle;
    private readonly float area;
    private readonly BoundingBox bounds;
    /// <summary>
    /// First vertex
    /// </summary>
    internal Vector3 GetVertexA() => vertexA;

    /// <summary>
    /// Second vertex
    /// </summary>
    internal Vector3 GetVertexB() => vertexB;

    /// <summary>
    /// Third vertex
    /// </summary>
    internal Vector3 GetVertexC() => vertexC;

    /// <summary>
    /// Triangle normal represented by [X, Y, Z] values
    /// </summary>
    internal Vector3 Normal => normal;

    /// <summary>
    /// Index to angle value
    /// </summary>
    internal int Angle => angle;

    /// <summary>
    /// Area of the triangle
    /// </summary>
    internal float Area => area;

    /// <summary>
    /// AABB
    /// </summary>
    internal BoundingBox GetBounds() => bounds;

    /// <summary>
    /// Initializes a new instance with the specified vertices and the normalized 3D vector.
    /// </summary>
    internal Facet(Vector3 vertexA, Vector3 vertexB, Vector3 vertexC, Vector3 normal, int angle, float area)
    {
        this.vertexA = vertexA;
        this.vertexB = vertexB;
        this.vertexC = vertexC;
        this.normal = normal;
        this.angle = angle;
        this.area = area;
        // Bounds are computed once here from the three vertices; the fields are readonly, so the
        // box cannot drift out of step with the vertices.
        bounds = new BoundingBox(vertexA, vertexB, vertexC);
    }

    /// <summary>
    /// From the vertices alone: the normal and the area come from the cross product of the edges
    /// B - A and C - A, the angle is that between the reversed normal and +Z in whole degrees.
    /// </summary>
    internal Facet(Vector3 vertexA, Vector3 vertexB, Vector3 vertexC)
        : this(vertexA, vertexB, vertexC, Vector3.Normalize(Vector3.Cross(vertexB - vertexA, vertexC - vertexA)),
            (int)Math.Round(Math.Acos(Math.Clamp(-Vector3.Normalize(Vector3.Cross(vertexB - vertexA, vertexC - vertexA)).Z, -1f, 1f)) * 180 / Math.PI),
            Vector3.Cross(vertexB - vertexA, vertexC - vertexA).Length() / 2)
    {
    }

    /// <summary>
    /// A new list is built on every call, so callers may change it without touching the facet.
    /// </summary>
    internal List<Vector3> GetVertices() =>
        [
            GetVertexA(),
            GetVertexB(),
            GetVertexC()
        ];

    public override string ToString()
    {
        return $"{{V0: {GetVertexA()}, V1: {GetVertexB()}, V2: {GetVertexC()}";
    }
}
