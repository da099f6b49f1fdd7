/*
 * Adds geometry to the point class: conversion from a fixed-point pair scaled by 10^7 and back,
 * tolerance comparisons, 3D and XY-plane distances, products and angles, segment and triangle
 * calculations including ray hits, rotations, bounds and a 4x4 matrix transform. Most methods
 * return new points, but Normalize and ApplyMatrix4 change the instance in place and return it,
 * clearing the cached hash so hashing follows the new coordinates. Static helpers flatten point
 * lists to double arrays and back, and write vertices and colors as bracketed text, building
 * chunks in parallel and joining them in order.
 */
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Geometry.Bounds;

namespace Melvidor.Data
{
    /// <summary>
    ///     Defines a Point3
    /// </summary>
    public partial class Point3
    {
        /// <summary>
        /// Divides both pair coordinates by scale; with scale 10000000 this undoes ToIntPoint, e.g.
        /// X = 15000000 gives 1.5. The pair carries no Z, so it is passed separately.
        /// </summary>
        public Point3(LongPair intPt, double scale, double z=0)
        {
            _x = intPt.X / scale;
            _y = intPt.Y / scale;
            _z = z;
        }
        /// <summary>
        /// Compares X and Y only, ignoring Z; eps is a strict bound, so a difference exactly equal
        /// to eps counts as different.
        /// </summary>
        public bool Equals2(Point3 other, double eps)
        {

            return Math.Abs(_x - other._x) < eps &&
                        Math.Abs(_y - other._y) < eps;

        }

        /// <summary>
        /// Like Equals2 but Z must also be within eps, unlike ==, which demands exact equality.
        /// </summary>
        public bool Equals3(Point3 other, double eps)
        {

            return Math.Abs(_x - other._x) < eps &&
                        Math.Abs(_y - other._y) < eps &&
                        Math.Abs(_z - other._z) < eps;

        }
        /// <summary>
        ///     Clones this instance.
        /// </summary>
        /// <returns></returns>
        public Point3 Clone()
        {
            return new Point3(_x, _y, _z);
        }

        #region Length & distance

        /// <summary>
        ///     The length
        /// </summary>
        [MessagePack.IgnoreMember]
        public double Length => Math.Sqrt(LengthSquared);

        /// <summary>
        ///     Lengths the squared.
        /// </summary>
        [MessagePack.IgnoreMember]
        public double LengthSquared => _x * _x + _y * _y + _z * _z;

        public double Distance(Point3 other)
        {
            return Math.Sqrt(DistanceSquared(other));
        }

        public double DistanceSquared(Point3 other)
        {
            double dx = _x - other._x;
            double dy = _y - other._y;
            double dz = _z - other._z;

            return dx * dx + dy * dy + dz * dz;
        }

        /// <summary>
        /// Distance in the XY plane only, so (0,0,0) and (3,4,9) are 5 apart.
        /// </summary>
        public double Distance2(Point3 other)
        {
            return Math.Sqrt(Distance2Squared(other));
        }


        /// <summary>
        /// Sum of absolute X and Y differences; (0,0) to (3,4) gives 7.
        /// </summary>
        public double DistanceManhattan2D(Point3 other)
        {
            double dx = _x - other._x;
            double dy = _y - other._y;

            return Math.Abs(dx) + Math.Abs(dy);
        }

        public double Distance2Squared(Point3 other)
        {
            double dx = _x - other._x;
            double dy = _y - other._y;

            return dx * dx + dy * dy;
        }

        /// <summary>
        ///     Normalizes this instance.
        /// </summary>
        public Point3 Normalize()
        {
            // Divides in place and returns this, so the caller's point changes; Clone first to
            // keep the original. Only an exact zero length takes the first branch, which yields
            // (0,0,0) instead of dividing by zero. (3,4,0) has length 5 and becomes (0.6,0.8,0).
            var length = Length;
            if (Math.Abs(length) < Epsilon)
            {
                _x = _y = _z = 0;
                _hashCode = null;
            }
            else
            {
                _x /= length;
                _y /= length;
                _z /= length;
                _hashCode = null;
            }
            return this;
        }



        /// <summary>
        ///     Cross product
        /// </summary>
        /// <param name="point1">The point1</param>
        /// <param name="point2">The point2</param>
        /// <returns></returns>
        public static Point3 CrossProduct(Point3 point1, Point3 point2)
        {
            // Right-handed: (1,0,0) x (0,1,0) = (0,0,1); swapping the arguments flips the sign.
            return new Point3(point1._y * point2._z - point1._z * point2._y,
                point1._z * point2._x - point1._x * point2._z,
                point1._x * point2._y - point1._y * point2._x);
        }

        public Point3 CrossProduct(Point3 other)
        {
            return CrossProduct(this, other);
        }

        public static double DotProduct(Point3 point1, Point3 point2)
        {
            return point1._x * point2._x + point1._y * point2._y + point1._z * point2._z;
        }

        /// <summary>
        /// Ignores Z, giving the dot product of the XY projections.
        /// </summary>
        public static double DotProduct2d(Point3 point1, Point3 point2)
        {
            return point1._x * point2._x + point1._y * point2._y;
        }

        public static double DotProduct2d(double point1x, double point1y, double point2x, double point2y)
        {
            return point1x * point2x + point1y * point2y;
        }

        /// <summary>
        ///     Dots product.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public double DotProduct(Point3 other)
        {
            return DotProduct(this, other);
        }

        /// <summary>
        /// Gives the same value as DotProduct(point).
        /// </summary>
        public double ScalarProduct(Point3 point)
        {
            return _x * point._x + _y * point._y + _z * point._z;
        }

        private double Angle(Point3 other)
        {
            // Rounding can push the cosine slightly outside [-1,1], where Math.Acos returns NaN,
            // so it is clamped first. If either vector has zero length the quotient is NaN, which
            // passes both clamps, so the result is NaN.
            var costheta = DotProduct(other) / (Length * other.Length);
            if (costheta < -1)
                costheta = -1;
            if (costheta > 1)
                costheta = 1;

            return Math.Acos(costheta);
        }
        
        public double AngleDegree(Point3 other)
        {
            // Converts radians to degrees; perpendicular vectors give 90.
            return Angle(other) * 180 / Math.PI;
        }

        /// <summary>
        /// Angle at b from the direction to a to the direction to c, counter-clockwise in the XY
        /// plane, in [0, 2π).
        /// </summary>
        public static double AngleAtPoint(Point3 a, Point3 b, Point3 c)
        {
            // Atan2 results lie in (-π, π], so the difference lies in (-2π, 2π) and a negative one
            // is shifted up by 2π. With b at the origin, a=(1,0) and c=(0,1) give π/2; swapping a
            // and c gives -π/2 + 2π = 3π/2. Z is not used.
            double angle = Math.Atan2(c.Y - b.Y, c.X - b.X) - Math.Atan2(a.Y - b.Y, a.X - b.X);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }

        /// <summary>
        ///     Calculate new Point on the line of a given length
        /// </summary>
        /// <param name="v1">Line start point</param>
        /// <param name="v2">Line end point</param>
        /// <param name="offset">Distance of new point from v2</param>
        /// <returns>New point on the line of a given length</returns>
        public static Point3 LineShorter(Point3 v1, Point3 v2, double offset)
        {
            // Moves from v1 toward v2 by offset: with v1=(0,0,0), v2=(10,0,0) and offset 3 the
            // unit vector v1 - v2 is (-1,0,0), so the result is (3,0,0). Normalize mutates only
            // the temporary difference; if v1 equals v2 the direction is zero and v1's coordinates
            // come back.
            return v1 - (v1 - v2).Normalize() * offset;
        }
        #endregion
        #region Geometria w 3D
        /// <summary>
        /// Shortest distance between point and a line defined by two points
        /// </summary>
        /// <param name="v1">Line start point</param>
        /// <param name="v2">Line end point</param>
        /// <param name="point">Given point</param>
        /// <returns>the minimum distance between a given point and the line</returns>
        public static double LinePointDistance(Point3 v1, Point3 v2, Point3 point)
        {
            // Measures to the segment, not the infinite line; a zero-length segment falls back to
            // the distance to v1.
            double l2 = v1.DistanceSquared(v2);
            if (Math.Abs(l2) < Epsilon)
                return point.Distance(v1);

            // t is the projection of point onto the segment as a fraction of its length; outside
            // [0,1] the nearest point is an endpoint. For v1=(0,0,0), v2=(10,0,0), point=(5,3,0):
            // t = 50/100 = 0.5, foot (5,0,0), distance 3.
            double t = DotProduct(point - v1, v2 - v1) / l2;
            if (t < 0)
                return point.Distance(v1);
            if (t > 1)
                return point.Distance(v2);

            Point3 p = v1 + t * (v2 - v1);
            return point.Distance(p);
        }

        public static Point3 LinePointPerpendicular(Point3 v1, Point3 v2, Point3 point)
        {
            // Same projection as LinePointDistance but t is not clamped, so the foot can lie
            // beyond either endpoint; a zero-length segment returns the v1 instance itself.
            double l2 = v1.DistanceSquared(v2);
            if (Math.Abs(l2) < Epsilon)
                return v1;

            double t = DotProduct(point - v1, v2 - v1) / l2;
            return v1 + t * (v2 - v1);
        }

        /// <summary>
        /// Triangle normal  
        /// </summary>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        /// <param name="v3">The v3.</param>
        /// <returns></returns>
        public static Point3 TriangleNormal(Point3 v1, Point3 v2, Point3 v3)
        {
            // Vertex order sets the direction: (0,0,0), (1,0,0), (0,1,0) gives (0,0,1). A
            // degenerate triangle gives (0,0,0) through Normalize.
            return CrossProduct(v2 - v1, v3 - v1).Normalize();
        }

        public static double TriangleArea(Point3 v1, Point3 v2, Point3 v3)
        {
            // Side lengths and semi-perimeter; a 3-4-5 triangle gives s = 6 and area sqrt(6*3*2*1)
            // = 6.
            var a = (v1 - v2).Length;
            var b = (v2 - v3).Length;
            var c = (v3 - v1).Length;
            var s = (a + b + c) / 2.0;
            //area according to Heron's formula
            return Math.Sqrt(s * (s - a) * (s - b) * (s - c));
        }

        /// <summary>
        /// Triangle center point
        /// </summary>
        /// <param name="v1">The v1.</param>
        /// <param name="v2">The v2.</param>
        /// <param name="v3">The v3.</param>
        /// <returns></returns>
        public static Point3 TriangleCenter(Point3 v1, Point3 v2, Point3 v3)
        {
            // Centroid, the mean of the three vertices.
            double sumX = v1.X + v2.X + v3.X;
            double sumY = v1.Y + v2.Y + v3.Y;
            double sumZ = v1.Z + v2.Z + v3.Z;

            return new Point3(sumX / 3.0, sumY / 3.0, sumZ / 3.0);
        }

        /// <summary>
        /// Triangle ray intersect.
        /// </summary>
        /// <param name="v1">The first triangle point.</param>
        /// <param name="v2">The second triangle point.</param>
        /// <param name="v3">The third triangle point.</param>
        /// <param name="point">Ray beam start point.</param>
        /// <param name="direction">Ray direction.</param>
        /// <returns>Intersection point, or null when the ray does not hit the triangle</returns>
        public static Point3 TriangleRayIntersect(Point3 v1, Point3 v2, Point3 v3, Point3 point,
            Point3 direction)
        {
            //Moller–Trumbore intersection algorithm
            Point3 edge1 = v2 - v1;
            Point3 edge2 = v3 - v1;
            Point3 h = CrossProduct(direction, edge2);
            double a = DotProduct(edge1, h);
            // a is the determinant; with Epsilon being double.Epsilon only an exact zero is
            // rejected here.
            if (a > -Epsilon && a < Epsilon)
            {
                return null;    // This ray is parallel to this triangle.
            }

            double f = 1.0d / a;
            Point3 s = point - v1;
            // u and v are barycentric coordinates of the hit on the triangle's plane; the hit is
            // inside only when u ≥ 0, v ≥ 0 and u + v ≤ 1.
            double u = DotProduct(s, h) * f;
            if (u < 0.0d || u > 1.0d)
                return null;
            Point3 q = CrossProduct(s, edge1);
            double v = DotProduct(direction, q) * f;
            if (v < 0.0d || u + v > 1.0d)
                return null;
            // At this stage we can compute t to find out where the intersection point is on the line.
            double t = DotProduct(edge2, q) * f;
            // t counts steps of direction from point, so direction need not be unit length;
            // requiring t > 0 rejects hits behind the origin or exactly at it.
            if (t > Epsilon) // ray intersection
            {
                return point + t * direction;
            }

            return null;
        }
        #endregion  
        public Point3 RotateX(double angleRad)
        {
            // Returns a new point; for angleRad = π/2, (0,1,0) maps to (0,0,-1).
            var s = Math.Sin(angleRad);
            var c = Math.Cos(angleRad);
            return new Point3(X, Z * s + Y * c,
                            Z * c - Y * s);
        }

        public Point3 RotateY(double angleRad)
        {
            // Returns a new point; for angleRad = π/2, (1,0,0) maps to (0,0,1).
            var s = Math.Sin(angleRad);
            var c = Math.Cos(angleRad);
            return new Point3(X * c - Z * s,
                            Y,
                            X * s + Z * c);
        }

        public Point3 RotateZ(double angleRad)
        {
            // Returns a new point turned counter-clockwise seen from +Z: π/2 takes (1,0,0) to
            // (0,1,0).
            var s = Math.Sin(angleRad);
            var c = Math.Cos(angleRad);
            return new Point3(X * c - Y * s,
                            X * s + Y * c,
                            Z);

        }


        public static BoundingBox GetMinMax(List<Point3> vertices)
        {
            // Min starts at Double.MaxValue and max at Double.MinValue, the most negative double,
            // so the first point replaces both; an empty list leaves them inverted, Min above Max.
            BoundingBox MinMax = new BoundingBox();
            double Min_X = Double.MaxValue;
            double Max_X = Double.MinValue;
            double Min_Y = Double.MaxValue;
            double Max_Y = Double.MinValue;
            double Min_Z = Double.MaxValue;
            double Max_Z = Double.MinValue;

            foreach (Point3 item in vertices)
            {
                if (item.X < Min_X)
                    Min_X = item.X;
                if (item.X > Max_X)
                    Max_X = item.X;
                if (item.Y < Min_Y)
                    Min_Y = item.Y;
                if (item.Y > Max_Y)
                    Max_Y = item.Y;
                if (item.Z < Min_Z)
                    Min_Z = item.Z;
                if (item.Z > Max_Z)
                    Max_Z = item.Z;
            }
            MinMax.Min = new Point3(Min_X, Min_Y, Min_Z);
            MinMax.Max = new Point3(Max_X, Max_Y, Max_Z);
            return MinMax;
        }

        public static BoundingBox GetMinMax(double[] vertices)
        {
            BoundingBox MinMax = new BoundingBox();
            double Min_X = Double.MaxValue;
            double Max_X = Double.MinValue;
            double Min_Y = Double.MaxValue;
            double Max_Y = Double.MinValue;
            double Min_Z = Double.MaxValue;
            double Max_Z = Double.MinValue;

            // Reads x, y, z triples; the length must be a multiple of 3 or the last triple reads
            // past the end.
            for (int i = 0; i < vertices.Length; i += 3)
            {
                double x = vertices[i];
                double y = vertices[i + 1];
                double z = vertices[i + 2];

                if (x < Min_X)
                    Min_X = x;
                if (x > Max_X)
                    Max_X = x;
                if (y < Min_Y)
                    Min_Y = y;
                if (y > Max_Y)
                    Max_Y = y;
                if (z < Min_Z)
                    Min_Z = z;
                if (z > Max_Z)
                    Max_Z = z;
            }
            MinMax.Min = new Point3(Min_X, Min_Y, Min_Z);
            MinMax.Max = new Point3(Max_X, Max_Y, Max_Z);
            return MinMax;
        }
        public Point3 ApplyMatrix4(List<double> e)
        {
            // An empty list leaves the point unchanged. Otherwise e is read as a column-major 4x4
            // matrix with translation at 12, 13 and 14, so it needs at least 15 elements; the
            // bottom row is ignored, so no perspective divide happens.
            if (e.Count == 0)
                return this;

            // These locals shadow the fields and hold the original coordinates, since X is
            // overwritten before Y and Z are computed. Writing through the setters clears the
            // cached hash; the point itself is changed and returned.
            double _x = X;
            double _y = Y;
            double _z = Z;
            X = e[0] * _x + e[4] * _y + e[8] * _z + e[12];
            Y =  e[1] * _x + e[5] * _y + e[9] * _z + e[13];
            Z = e[2] * _x + e[6] * _y + e[10] * _z + e[14];

            return this;
        }

        public double RotatedX(double alpha)
        {
            // X after rotating about Z by alpha, matching RotateZ without creating a point;
            // RotatedY gives the matching Y.
            return X * Math.Cos(alpha) - Y * Math.Sin(alpha);
        }
        public double RotatedY(double alpha)
        {
            return X * Math.Sin(alpha) + Y * Math.Cos(alpha);
        }

        public static double[] VerticesToArray(List<Point3> vertices)
        {
            // Flattens as X, Y, Z per point; VerticesFromArray reverses it.
            var count = vertices.Count;
            var verticesArray = new double[count * 3];

            for (var i = 0; i < count; i++)
            {
                verticesArray[i * 3] = vertices[i].X;
                verticesArray[i * 3 + 1] = vertices[i].Y;
                verticesArray[i * 3 + 2] = vertices[i].Z;
            }

            return verticesArray;
        }


        public static void VerticesToString(IList<Point3> vertices, StringBuilder builder)
        {
            builder.Append($"[");

            // One chunk per processor of ceil(count / processors) vertices: 10 vertices on 4
            // processors give part 3 and ranges 0-3, 3-6, 6-9, 9-10. Chunks starting past the end
            // stay empty because to is clamped to count.
            int processors = Environment.ProcessorCount;
            List<char>[] list = new List<char>[processors];
            int part = (int)Math.Ceiling(vertices.Count / (float)processors);

            Parallel.For(0, processors, i =>
            {
                var from = part * i;
                var to = from + part;
                if (to > vertices.Count) to = vertices.Count;

                // Each worker writes only its own slot of list, so no locking is needed, and
                // joining the slots in index order keeps the vertex order.
                var stringList = new List<char>();
                for (; from < to; from++)
                {
                    var vertex = vertices[from];
                    // "0.##" keeps at most two decimals and uses the current culture's decimal
                    // separator: 1.234 gives 1.23 and 2 gives 2.
                    string x = vertex.X.ToString("0.##") + ";";
                    string y = vertex.Y.ToString("0.##") + ";";
                    string z = vertex.Z.ToString("0.##") + ";";
                    stringList.AddRange(x);
                    stringList.AddRange(y);
                    stringList.AddRange(z);
                }

                list[i] = stringList;
            });

            foreach (var cList in list)
            {
                builder.Append(cList.ToArray());
            }
            // Drops the trailing ';' only when something was written.
            if (vertices.Count > 0) builder.Length--;
            builder.Append($"]");
        }

        public static void IndicesToArrayString(List<int> indices, StringBuilder builder)
        {
            builder.Append($"[");
            foreach (var index in indices)
            {
                // The interpolated text becomes the format string; an int contains no braces, so
                // it is appended as is.
                builder.AppendFormat($"{index};");
            }
            if (indices.Count > 0) builder.Length--;
            builder.Append($"]");
        }

        public static void ColorsToArrayNormalizedValuesString(List<System.Drawing.Color> colors,
    StringBuilder builder)
        {
            builder.Append($"[");

            // Same per-processor chunking and ordered join as VerticesToString.
            int processors = Environment.ProcessorCount;
            List<char>[] list = new List<char>[processors];

            int part = (int)Math.Ceiling(colors.Count / (float)processors);

            Parallel.For(0, processors, i =>
            {
                var from = part * i;
                var to = from + part;
                if (to > colors.Count) to = colors.Count;

                var stringList = new List<char>();
                for (; from < to; from++)
                {
                    var color = colors[from];
                    // Each channel is divided by 255 into a float in [0,1], formatted with the
                    // current culture: R = 255 writes 1 and R = 51 writes 0.2. Alpha is not
                    // written.
                    stringList.AddRange($"{color.R / 255.0f};{color.G / 255.0f};{color.B / 255.0f};");
                }

                list[i] = stringList;
            });

            foreach (var cList in list)
            {
                builder.Append(cList.ToArray());
            }
            if (colors.Count > 0) builder.Length--;
            builder.Append($"]");
        }

        public static List<Point3> VerticesFromArray(double[] verticesArray)
        {
            // Expects a length that is a multiple of 3; each triple becomes a new point.
            var length = verticesArray.Length;
            var vertices = new List<Point3>(length / 3);

            for (var i = 0; i < length; i += 3)
            {
                vertices.Add(new Point3(verticesArray[i], verticesArray[i + 1], verticesArray[i + 2]));
            }

            return vertices;
        }

        public LongPair ToIntPoint()
        {
            // Scales by 10^7 into the LongPair space. Passing 10000000 to the LongPair constructor
            // reverses it. Z is dropped.
            return new LongPair(X * 10000000, Y * 10000000);
        }
    }

}
