/*
 * Describes a triangular prism as six points and eight triangles: two equal triangles at center.Z
 * ± halfHeight whose corners sit at 0°, 120° and 240° around the center. Both getters build new
 * lists on every call, and the indices refer to the Points order.
 */
using System;
using PointCollections;
using Melvidor.Data;

public class TriangularPrism : IPointCollection
{
    private readonly Point3 center;

    private readonly double halfHeight;

    /// <summary>
    /// Distance from center to each corner; a triangle edge is sideLength·√3.
    /// </summary>
    private readonly double sideLength;

    public TriangularPrism()
    {
        center = new Point3();
    }

    /// <summary>
    /// Chains to the default constructor first, so center is set before the sizes.
    /// </summary>
    public TriangularPrism(double halfHeight, double sideLength) : this()
    {
        this.halfHeight = halfHeight;
        this.sideLength = sideLength;
    }

    public TriangularPrism(Point3 position, double halfHeight, double sideLength) : this(halfHeight, sideLength)
    {
        center = position;
    }

    /// <summary>
    /// Points 0–2 form the top triangle and 3–5 repeat their XY at the bottom, so points i and i+3
    /// share a vertical edge.
    /// </summary>
    public System.Collections.Generic.List<Point3> Points
    {
        get
        {
            return new System.Collections.Generic.List<Point3>
            {
                new()
                {
                    // With sideLength 2 at the origin, point 0 is (2, 0) and point 1 is (−1,
                    // ≈1.732).
                    X = center.X + sideLength,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - sideLength / 2.0,
                    Y = center.Y - sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + sideLength,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X - sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X - sideLength / 2.0,
                    Y = center.Y - sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z - halfHeight
                }
            };
        }
    }


    public System.Collections.Generic.List<int> Indices
    {
        get
        {
            // The caps are 0,1,2 and 3,4,5, followed by the side pairs 0,1,3 with 3,1,4; 1,2,4
            // with 4,2,5; and 2,0,5 with 5,0,3.
            return new System.Collections.Generic.List<int>
            {
                0, 1, 2, 3, 4, 5,
                0, 1, 3, 1, 2, 4, 2, 0, 5, 3, 1, 4, 4, 2, 5, 5, 0, 3
            };
        }
    }
}
