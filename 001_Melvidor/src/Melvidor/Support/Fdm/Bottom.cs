/*
 * Records one layer's polygon set as a bottom, computing at construction a bounding box from its
 * first contour, plus area and perimeter rescaled from fixed-point coordinates.
 */
using System;
using System.Linq;

using PolygonGeometry;
using Polygon = PolygonSets.PolygonSet;
using IntPoint = LongGeometry.LongPair;

namespace Melvidor.Support.Fdm
{
    public class Bottom
    {
        public Polygon Slices; public double Area; public double Perimeter;
        public IntPoint MaxVertex; public IntPoint MinVertex; public int Index;
        public bool IsProcessed; public bool IsSelected;

        public Bottom(Polygon _polygon, int _layerIndex) {
            Slices = _polygon;
            IsProcessed = false;
            // For a null or empty set, the bounds, Area and Perimeter keep their defaults, while
            // Index is still set.
            if (Slices != null && Slices.Count > 0)
            {
                // Both corners start at the first point, so each later point can only widen them.
                MaxVertex = new IntPoint(Slices.First().First());
                MinVertex = new IntPoint(Slices.First().First());
                foreach (IntPoint one_point in Slices.First())
                {
                    if (one_point.First > MaxVertex.First)
                        MaxVertex.First = one_point.First;
                    else if (one_point.First < MinVertex.First)
                        MinVertex.First = one_point.First;
                    
                    if (one_point.Second > MaxVertex.Second)
                        MaxVertex.Second = one_point.Second;
                    else if (one_point.Second < MinVertex.Second)
                        MinVertex.Second = one_point.Second;
                }

                // Area divides by 1e7 twice, so a 2e7 by 1e7 rectangle gives Area 2 and Perimeter
                // 6.
                Area = PolygonExtensions.Area(Slices) / 1e+07 / 1e+07;
                Perimeter = PolygonExtensions.PerimeterSum(Slices) / 1e+07;
            }
            Index = _layerIndex;
        }
    }
}
