/*
 * Contract exposing a list of Point3 alongside a list of integer indices.
 */
using System.Collections.Generic;
using Melvidor.Data;

namespace PointCollections
{
    public interface IPointCollection
    {
        List<Point3> Points { get; }
        List<int> Indices { get; }
    }
}
