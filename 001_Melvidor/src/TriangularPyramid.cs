/*
 * Describes a triangular pyramid as four points and four triangles: a triangle at center.Z +
 * halfHeight with corners at 60°, 180° and 300° around the center, and an apex directly below the
 * center at center.Z − halfHeight. It matches Tetrahedron except that the triangle is turned 180°.
 */
using System;
using PointCollections;
using Melvidor.Data;

public class TriangularPyramid : IPointCollection
{
    private readonly Point3 center;
    private readonly double halfHeight;
    /// <summary>
    /// Distance from center to each top corner; with side 2, point 1 sits at (−2, 0) relative to
    /// center.
    /// </summary>
    private readonly double side;

    public TriangularPyramid()
    {
        center = new Point3();
    }

    public TriangularPyramid(double halfHeight, double side) : this()
    {
        this.halfHeight = halfHeight;
        this.side = side;
    }

    public TriangularPyramid(Point3 position, double halfHeight, double side) : this(halfHeight, side)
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
                    X = center.X + side / 2.0,
                    Y = center.Y + side * Math.Sqrt(3.0) / 2.0,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X - side,
                    Y = center.Y,
                    Z = center.Z + halfHeight
                },
                new()
                {
                    X = center.X + side / 2.0,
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
            // The top face is 0,1,2, followed by one side triangle per top edge, each closing on
            // apex 3.
            return new System.Collections.Generic.List<int> {0, 1, 2, 0, 1, 3, 1, 2, 3, 0, 2, 3};
        }
    }
}
