/*
 * Describes a hexagonal prism as 14 points and 72 triangle indices for an IPointCollection
 * consumer. Each cap is a regular hexagon around its own center point, with the top cap at
 * center.Z + halfHeight and the bottom cap at center.Z − halfHeight. Both getters build new lists
 * on every call, so callers can change what they receive without touching the prism. The index
 * values refer to positions in the Points order.
 */
using System;
using PointCollections;
using Melvidor.Data;

public class HexagonalPrism : IPointCollection
{
    private readonly Point3 center;
    private readonly double halfHeight;
    /// <summary>
    /// Edge length of each hexagon, which also equals the distance from a cap center to each
    /// corner.
    /// </summary>
    private readonly double sideLength;


    /// <summary>
    /// halfHeight and sideLength stay 0 here, so every point coincides with center.
    /// </summary>
    public HexagonalPrism()
    {
        center = new Point3();
    }

    public HexagonalPrism(double halfHeight, double sideLength)
        : this()
    {
        this.halfHeight = halfHeight;
        this.sideLength = sideLength;
    }

    /// <summary>
    /// The chain runs first, so position replaces the default center last.
    /// </summary>
    public HexagonalPrism(Point3 position, double halfHeight, double sideLength)
        : this(halfHeight, sideLength)
    {
        center = position;
    }

    public System.Collections.Generic.List<Point3> Points
    {
        get
        {
            // Order: 0 is the top center, 1–6 the top corners, 7 the bottom center and 8–13 the
            // bottom corners; each ring starts at +X and steps 60° counterclockwise as seen from
            // +Z.
            return new System.Collections.Generic.List<Point3>
            {
                new()
                {
                    // With center at the origin, sideLength 2 and halfHeight 1, point 2 is (1,
                    // 2·√3/2 ≈ 1.732, 1) and point 11 is (−2, 0, −1).
                    X = center.X,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + sideLength,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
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
                    X = center.X - sideLength,
                    Y = center.Y,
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
                    X = center.X + sideLength / 2.0,
                    Y = center.Y - sideLength * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X + sideLength,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X + sideLength / 2.0,
                    Y = center.Y + sideLength * Math.Sqrt(3.0) / 2.0,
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
                    X = center.X - sideLength,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                },
                new()
                {
                    X = center.X - sideLength / 2.0,
                    Y = center.Y - sideLength * Math.Sqrt(3.0) / 2.0,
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
            // Top cap: six fan triangles (0, i, i+1), wrapping to 0,6,1. Bottom cap: six fans
            // around 7 taken in reverse ring order (7,8,13 …), so they wind opposite to the top as
            // seen from +Z. Sides: for each edge, two triangles join bottom corners 8–13 with top
            // corners 1–6, e.g. 8,9,2 and 8,2,1. That gives 18 + 18 + 36 = 72 indices, or 24
            // triangles.
            return new System.Collections.Generic.List<int>
            {
                0,
                1,
                2,
                0,
                2,
                3,
                0,
                3,
                4,
                0,
                4,
                5,
                0,
                5,
                6,
                0,
                6,
                1,
                7,
                8,
                13,
                7,
                13,
                12,
                7,
                12,
                11,
                7,
                11,
                10,
                7,
                10,
                9,
                7,
                9,
                8,
                8,
                9,
                2,
                8,
                2,
                1,
                9,
                10,
                3,
                9,
                3,
                2,
                10,
                11,
                4,
                10,
                4,
                3,
                11,
                12,
                5,
                11,
                5,
                4,
                12,
                13,
                6,
                12,
                6,
                5,
                13,
                8,
                1,
                13,
                1,
                6
            };
        }
    }
}
