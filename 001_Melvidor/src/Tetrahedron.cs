/*
 * Describes a four-vertex solid as four points and four triangles: a triangle of three points at
 * center.Z + halfHeight joined to a single apex directly below the center at center.Z −
 * halfHeight. The triangle's corners sit at 0°, 120° and 240° around the center.
 */
using System;
using PointCollections;
using Melvidor.Data;

public class Tetrahedron : IPointCollection
{
    private readonly Point3 center;
    private readonly double halfHeight;
    /// <summary>
    /// Distance from center to each top corner; the triangle's edge is side·√3, about 3.46 for side
    /// 2.
    /// </summary>
    private readonly double side;

    public Tetrahedron()
    {
        center = new Point3();
    }

    public Tetrahedron(double halfHeight, double side)
        : this()
    {
        this.halfHeight = halfHeight;
        this.side = side;
    }

    public Tetrahedron(Point3 position, double halfHeight, double side)
        : this(halfHeight, side)
    {
        center = position;
    }

    public System.Collections.Generic.List<Point3> Points
    {
        get
        {
            return new System.Collections.Generic.List<Point3>
            {
                new()
                {
                    X = center.X + side,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - side / 2.0,
                    Y = center.Y + side * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - side / 2.0,
                    Y = center.Y - side * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X,
                    Y = center.Y,
                    Z = center.Z - halfHeight
                }
            };
        }
    }

    public System.Collections.Generic.List<int> Indices
    {
        get
        {
            // The top face is 0,1,2; each of the three sides then pairs two top corners with apex
            // 3.
            return new System.Collections.Generic.List<int> {0, 1, 2, 0, 1, 3, 1, 2, 3, 0, 2, 3};
        }
    }
}
