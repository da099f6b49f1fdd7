/*
 * Describes a triangular prism as six points and eight triangles, with the triangle turned 180°
 * relative to TriangularPrism: its corners sit at 60°, 180° and 300° around the center instead of
 * 0°, 120° and 240°. Both getters build new lists on each call.
 */
using PointCollections;
using System;
using Melvidor.Data;

public class OffsetTriangularPrism : IPointCollection
{
    private readonly Point3 center;

    private readonly double halfHeight;

    /// <summary>
    /// Distance from center to each corner; the triangle's edge length is sideLength·√3.
    /// </summary>
    private readonly double sideLength;

    /// <summary>
    /// The sizes stay 0, so all six points coincide with center.
    /// </summary>
    public OffsetTriangularPrism()
    {
        center = new Point3();
    }

    public OffsetTriangularPrism(double halfHeight, double sideLength) : this()
    {
        this.halfHeight = halfHeight;
        this.sideLength = sideLength;
    }

    public OffsetTriangularPrism(Point3 position, double halfHeight, double sideLength) : this(halfHeight, sideLength)
    {
        center = position;
    }

    /// <summary>
    /// Points 0–2 are the top triangle at center.Z + halfHeight, and 3–5 are the same XY corners at
    /// center.Z − halfHeight.
    /// </summary>
    public System.Collections.Generic.List<Point3> Points
    {
        get
        {
            return new System.Collections.Generic.List<Point3>
            {
                new()
                {
                    // With sideLength 2 at the origin, point 0 is at (1, ≈1.732) and point 1 is at
                    // (−2, 0).
                    X = center.X + sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - sideLength,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + sideLength / 2.0,
                    Y = center.Y - sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X - sideLength,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X + sideLength / 2.0,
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
            // First come the two caps, 0,1,2 and 3,4,5. Then each of the three side quads is split
            // into a pair of triangles: 0,1,3 with 3,1,4; 1,2,4 with 4,2,5; and 2,0,5 with 5,0,3.
            return new System.Collections.Generic.List<int>
            {
                0, 1, 2, 3, 4, 5,
                0, 1, 3, 1, 2, 4, 2, 0, 5, 3, 1, 4, 4, 2, 5, 5, 0, 3
            };
        }
    }
}
