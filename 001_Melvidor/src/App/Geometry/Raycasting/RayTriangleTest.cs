/*
 * Tests one ray against one triangle with the Möller–Trumbore method and, when the ray meets the
 * triangle ahead of its origin, appends the hit point's Z to the caller's list; a miss adds
 * nothing.
 */
using App.Geometry.Mesh;
using System.Collections.Generic;
using System.Numerics;

namespace App.Geometry.Raycasting
{
    /// <summary>
    /// ポリゴンと光線との交点を求めて、高さ Z をその場で求める方式にしています。
    /// </summary>
    internal static class RayTriangleTest
    {
        internal static void CollectHitZ(Triangle triangle, Vector3 origin, Vector3 direction, List<float> hits)
        {
            var edge1 = triangle.SecondVertex() - triangle.FirstVertex();
            var edge2 = triangle.ThirdVertex() - triangle.FirstVertex();
            var pvec = Vector3.Cross(direction, edge2);
            var det = Vector3.Dot(edge1, pvec);
            // A determinant this close to zero means the ray runs parallel to the triangle's
            // plane, so there is no single hit and dividing by it would give huge values.
            if (det > -.000001f && det < .000001f)
            {
                return;
            }

            var invDet = 1f / det;
            var tvec = origin - triangle.FirstVertex();
            var u = invDet * Vector3.Dot(tvec, pvec);
            // The small tolerance beyond 0 and 1 lets hits exactly on an edge still count despite
            // rounding.
            if (u < -.000001f || u > 1.000001f)
            {
                return;
            }

            var qvec = Vector3.Cross(tvec, edge1);
            var v = invDet * Vector3.Dot(direction, qvec);
            if (v < -.000001f || (u + v) > 1.000001f)
            {
                return;
            }

            var t = invDet * Vector3.Dot(edge2, qvec);
            if (t > .000001f)
            {
                // Example: origin (0,0,10), direction (0,0,-1) and triangle
                // (0,0,0),(1,0,0),(0,1,0) give det 1, u 0, v 0 and t 10, so Z 0 is added.
                hits.Add((origin + (t * direction)).Z);
            }
        }
    }
}
