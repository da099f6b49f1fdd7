/*
 * Holds a line as A·x + B·y + C = 0 and intersects two lines by Cramer's rule, returning
 * Vector2D.Empty when the determinant is exactly zero, coincident lines included.
 */
using System;

namespace Geometry.LineEquations;

public struct Line {
    public double A;
    public double B;
    public double C;

    /// <summary>
    /// The coefficients make both points satisfy the equation: (0,0) and (1,1) give −x + y = 0.
    /// </summary>
    public Line(Geometry.Vectors.Vector2D p1, Geometry.Vectors.Vector2D p2) {
        A = p1.Y - p2.Y;
        B = p2.X - p1.X;
        C = p1.X * p2.Y - p2.X * p1.Y;
    }

    public Line(double a, double b, double c) {
        A = a;
        B = b;
        C = c;
    }

    public Geometry.Vectors.Vector2D IntersectWith(Line that) =>
        Intersection(this, that);
    public static Geometry.Vectors.Vector2D Intersection(Line line1, Line line2) =>
        SolveIntersection(line1.A, line1.B, line1.C, line2.A, line2.B, line2.C);
    /// <summary>
    /// With −x + y = 0 and x + y − 2 = 0, dx = dy = dz = −2, so the point is (1,1).
    /// </summary>
    public static Geometry.Vectors.Vector2D SolveIntersection(double a1, double b1, double c1, double a2, double b2, double c2) {
        var dx = a1 * b2 - a2 * b1;
        var dy = b1 * c2 - b2 * c1;
        var dz = c1 * a2 - c2 * a1;

        if (dx != 0) {
            return new Geometry.Vectors.Vector2D(dy / dx, dz / dx);
        } // else parallel

        return Geometry.Vectors.Vector2D.Empty;
    }

    /// <summary>
    /// The tolerance is on the raw residual, which equals a distance only when (A, B) has unit
    /// length.
    /// </summary>
    public bool Contains(Geometry.Vectors.Vector2D that) =>
        Math.Abs(that.X * A + that.Y * B + C) < 0.000001;

    /// <summary>
    /// Subtracting unit-normal forms gives the line where both signed distances match, one bisector
    /// of the pair; A = B = 0 divides by zero.
    /// </summary>
    public static Line NormalizedDifference(Line l1, Line l2) =>
        new(l1.A / Math.Sqrt(l1.A * l1.A + l1.B * l1.B) - l2.A / Math.Sqrt(l2.A * l2.A + l2.B * l2.B),
            l1.B / Math.Sqrt(l1.A * l1.A + l1.B * l1.B) - l2.B / Math.Sqrt(l2.A * l2.A + l2.B * l2.B),
            l1.C / Math.Sqrt(l1.A * l1.A + l1.B * l1.B) - l2.C / Math.Sqrt(l2.A * l2.A + l2.B * l2.B)
        );
}
