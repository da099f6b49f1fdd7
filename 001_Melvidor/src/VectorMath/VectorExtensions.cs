/*
 * Static helpers for System.Numerics vectors: fixed up and down normals, conversions to Point3 and
 * LongPair, XY distances, the angle between vectors, triangle normal and area, and projection of a
 * point onto a line.
 */
using System;
using System.Linq;
using System.Numerics;
using Melvidor.Data;

namespace VectorMath
{
    public static class VectorExtensions
    {
        /// <summary>
        /// Normal vector for XY Plate without rotation from top
        /// </summary>
        public static Vector3 UpVector()
        {
            return new Vector3(0, 0, 1);
        }
        /// <summary>
        /// Normal vector for XY Plate without rotation from bottom
        /// </summary>
        public static Vector3 DownVector()
        {
            return new Vector3(0, 0, -1);
        }
        public static Vector3 ToVector3(this Point3 a)
        {
            return new Vector3((float)a.X, (float)a.Y, (float)a.Z);
        }

        public static Point3 ToPoint3(this Vector3 a)
        {
            return new Point3(a.X, a.Y, a.Z);
        }

        public static LongGeometry.LongPair ToIntPoint(this Vector3 a)
        {
            // Scales X and Y by 10,000,000 and drops Z, so 0.25 becomes 2,500,000. The multiply
            // happens in float before the cast to double.
            return new LongGeometry.LongPair((double)(a.X * 10000000), (double)(a.Y * 10000000));
        }

        public static bool NearlyEquals(this Vector3 a, Vector3 b, float epsilon)
        {
            return Math.Abs((a.X - b.X)) < epsilon && Math.Abs((a.Y - b.Y)) < epsilon && Math.Abs((a.Z - b.Z)) < epsilon;
        }

        public static float DistanceXY(this Vector3 a, Vector3 b)
        {
            var x = a.X - b.X;
            var y = a.Y - b.Y;

            return (float)Math.Sqrt(x * x + y * y);
        }

        public static float SquaredDistanceXY(this Vector3 a, Vector3 b)
        {
            var x = a.X - b.X;
            var y = a.Y - b.Y;

            return (x * x + y * y);
        }

        public static double AngleBetween(Vector3 vecA, Vector3 vecB)
        {
            var cosine = Vector3.Dot(vecA, vecB) / (vecA.Length() * vecB.Length());
            // Rounding can push the cosine just outside the range minus one to one, where
            // Math.Acos returns NaN. The result is in degrees, so (1,0,0) and (0,1,0) give 90.
            if (cosine < -1.0f)
                cosine = -1.0f;
            if (cosine > 1.0f)
                cosine = 1.0f;
            return (Math.Acos(cosine) * 180) / Math.PI;
        }

        public static Vector3 TriangleNormal(Vector3 a, Vector3 b, Vector3 c)
        {
            // Point order sets the direction: a at the origin, b at (1,0,0) and c at (0,1,0) give
            // (0,0,1).
            return Vector3.Normalize(Vector3.Cross(b - a, c - a));
        }

        public static float TriangleArea(Vector3 A, Vector3 B, Vector3 C)
        {
            float a = (A - B).Length();
            float b = (B - C).Length();
            float c = (C - A).Length();

            // Uses Heron's formula on the three side lengths: sides 3, 4 and 5 give s of 6 and an
            // area of sqrt(6*3*2*1) = 6.
            float s = (a + b + c) / 2;

            return (float)Math.Sqrt(s * (s - a) * (s - b) * (s - c));
        }


        public static Vector3 ProjectOntoLine(Vector3 A, Vector3 B, Vector3 P)
        {
            float AB = Vector3.DistanceSquared(A, B);
            if (Math.Abs(AB) < float.Epsilon)
                return A;


            // k is not clamped, so the result lies on the infinite line through A and B. With A at
            // the origin, B at (2,0,0) and P at (3,1,0), k is 1.5 and the result is (3,0,0).
            float k = Vector3.Dot(P - A, B - A) / AB;

            return A + k * (B - A);
        }
    }

    
}
