using System.Collections.Generic;
using Melvidor.Data;

namespace MeshFaces;

/// <summary>
/// Class used for storing faces
/// </summary>
class Face(List<Point3> points, Point3 normal, double area, int id)
{
    /// <summary>
    /// The index is the id passed at construction, not a position in any list.
    /// </summary>
    internal int GetIndex() => id;

    internal List<Point3> GetPoints() => points;

    internal Point3 Normal { get; } = normal;

    /// <summary>
    /// Facet area
    /// </summary>
    internal double Area { get; } = area;

    /// <summary>
    /// Points are joined with semicolons, so the whole face fits on one line.
    /// </summary>
    public override string ToString() => $"Id:{GetIndex()}; - Points {string.Join(";", this.GetPoints())}; Normal {Normal}; Area {Area}";
}
