/*
 * Holds a triangle of integer-pair vertices with orientation and point-containment tests. Contains
 * expects the clockwise order that IsClockwise detects, and ReplaceBWithC reverses that order.
 */
using LongGeometry;
using System.Collections.Generic;

namespace Geometry.Triangulation;

public struct Triangle
{
    public LongPair VertexA;
    public LongPair VertexB;
    public LongPair VertexC;

    public Triangle(LongPair a, LongPair b, LongPair c)
    {
        VertexA = a;
        VertexB = b;
        VertexC = c;
    }

    public IEnumerable<LongPair> GetVertices()
    {
        yield return VertexA;
        yield return VertexB;
        yield return VertexC;
    }

    public bool IsClockwise()
    {
        var p1 = VertexA;
        var p2 = VertexB;
        var p3 = VertexC;

        // Shoelace sum. For A(0,0), B(0,1), C(1,0) it is 0·1 + 1·1 + (−1)·0 = 1, which is
        // positive, so the triangle is clockwise.
        var signedArea = (p2.First - p1.First) * (p2.Second + p1.Second)
                       + (p3.First - p2.First) * (p3.Second + p2.Second)
                       + (p1.First - p3.First) * (p1.Second + p3.Second);

        return signedArea > 0; // CW
    }

    public bool Contains(LongPair p)
    {
        // Every edge cross product must be ≤ 0, which holds inside a clockwise triangle. Zero
        // means the point lies on an edge, so boundary points count as inside.
        var d1 = Sign(VertexA, VertexB, p);
        if (d1 > 0) return false;

        var d2 = Sign(VertexB, VertexC, p);
        if (d2 > 0) return false;

        var d3 = Sign(VertexC, VertexA, p);
        if (d3 > 0) return false;

        return true;
    }

    private static double Sign(LongPair a, LongPair b, LongPair c)
    {
        return (b.First - a.First) * (c.Second - a.Second) - (b.Second - a.Second) * (c.First - a.First);
    }

    /// <summary>
    /// Triangle is a struct, so calling this on a copy leaves the stored triangle unchanged.
    /// </summary>
    public void ReplaceBWithC()
    {
        var temp = VertexB;
        VertexB = VertexC;
        VertexC = temp;
    }
}
