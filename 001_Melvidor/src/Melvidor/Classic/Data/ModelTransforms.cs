/*
 * Defines a mutable 3D point and a triangle of three vertex indices. The point's coordinate
 * setters skip unchanged values and clear a cached hash, equality is exact, and the arithmetic
 * operators return new instances. The triangle type has helpers that flatten index lists to int
 * arrays and back, and write them as bracketed, semicolon-separated text.
 */
using MessagePack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Melvidor.Data
{
    

    [Serializable]
    [MessagePackObject(keyAsPropertyName: false)]
    [ProtoBuf.ProtoContract]
    public partial class Point3
    {
        /// <summary>
        /// double.Epsilon is the smallest positive double, so the checks below that compare an
        /// absolute difference against it treat only an exact zero difference as equal.
        /// </summary>
        public const double Epsilon = double.Epsilon;

        /// <summary>
        /// Cached result of GetHashCode; null means it must be recomputed, so every write that
        /// changes a coordinate resets it.
        /// </summary>
        private int? _hashCode;
        private double _x;
        private double _y;
        private double _z;

        public static readonly Point3 Up = new Point3(0, 0, 1);
        public static readonly Point3 Down = new Point3(0, 0, -1);

        [MessagePack.Key(0)] [ProtoBuf.ProtoMember(1)]
        public double X
        {
            get => _x;
            set
            {
                // Writes only when the value actually differs, so assigning the same value keeps
                // the cached hash; a NaN on either side makes the comparison false, so nothing is
                // written.
                var delta = Math.Abs(value - _x);
                if (delta > Epsilon)
                {
                    _x = value;
                    _hashCode = null;
                }
            }
        }

        [ProtoBuf.ProtoMember(2)] [MessagePack.Key(1)]
        public double Y

        {
            get => _y;
            set
            {
                // Same change check as X.
                var delta = Math.Abs(value - _y);
                if (delta > Epsilon)
                {
                    _y = value;
                    _hashCode = null;
                }
            }
        }

        [ProtoBuf.ProtoMember(3)] [MessagePack.Key(2)]
        public double Z

        {
            get => _z;
            set
            {
                var delta = Math.Abs(value - _z);
                if (delta > Epsilon)
                {
                    _z = value;
                    _hashCode = null;
                }
            }
        }

        public Point3()
        {
        }

        /// <summary>
        /// Z defaults to 0 so 2D callers can pass only X and Y; fields are written directly and the
        /// hash cache starts empty.
        /// </summary>
        public Point3(double x, double y, double z = 0)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        /// <summary>
        /// Copies the three coordinates from other, which must not be null.
        /// </summary>
        public Point3(Point3 other)
        {
            _x = other._x;
            _y = other._y;
            _z = other._z;
        }

        public override int GetHashCode()
        {
            // Rounds each coordinate to 4 decimals, hashes each and sums the three, caching the
            // result until a coordinate changes; because of the sum, (1,2,0) and (2,1,0) get the
            // same hash.
            if (_hashCode == null)
                _hashCode = Math.Round(_x, 4).GetHashCode() + Math.Round(_y, 4).GetHashCode() +
                            Math.Round(_z, 4).GetHashCode();
            return (int)_hashCode;
        }

        public override bool Equals(object obj)
        {
            // Delegates to operator ==, so equality is exact per coordinate rather than the
            // 4-decimal rounding used by the hash.
            return obj is Point3 && this == (Point3)obj;
        }

        public override string ToString()
        {
            return $"[ {X}; {Y}; {Z} ]";
        }

        

        public static bool operator ==(Point3 point1, Point3 point2)
        {
            // The reference check makes two nulls equal; the casts to object below avoid calling
            // this operator recursively.
            if (ReferenceEquals(point1, point2))
                return true;
            if (((object)point1 == null) || ((object)point2 == null))
                return false;
            // With Epsilon being double.Epsilon, each test passes only when the coordinates are
            // exactly equal; Equals2 and Equals3 take a tolerance instead.
            return Math.Abs(point1.X - point2.X) < Epsilon
                   && Math.Abs(point1.Y - point2.Y) < Epsilon
                   && Math.Abs(point1.Z - point2.Z) < Epsilon;
        }

        public static bool operator !=(Point3 point1, Point3 point2)
        {
            return !(point1 == point2);
        }

        /// <summary>
        /// The operators read the fields directly and return a new point, leaving the operands
        /// unchanged.
        /// </summary>
        public static Point3 operator -(Point3 point1)
        {
            return new Point3(-point1._x, -point1._y, -point1._z);
        }

        public static Point3 operator -(Point3 point1, Point3 point2)
        {
            return new Point3(point1._x - point2._x, point1._y - point2._y, point1._z - point2._z);
        }

        public static Point3 operator +(Point3 point1, Point3 point2)
        {
            return new Point3(point1._x + point2._x, point1._y + point2._y, point1._z + point2._z);
        }

        public static Point3 operator *(Point3 point, double scale)
        {
            return new Point3(point._x * scale, point._y * scale, point._z * scale);
        }

        /// <summary>
        /// Mirror of the other scale operator, so 2 * p and p * 2 give the same point.
        /// </summary>
        public static Point3 operator *(double scale, Point3 point)
        {
            return new Point3(point._x * scale, point._y * scale, point._z * scale);
        }
    }
}

namespace Melvidor.Classic.Data
{

    [Serializable]
    [ProtoBuf.ProtoContract]
    public class TriangleIndices
    {
        private int _v1;

        private int _v2;

        private int _v3;

        [ProtoBuf.ProtoMember(1)]
        public int V1

        {
            get => _v1;
            set => _v1 = value;
        }

        [ProtoBuf.ProtoMember(2)]
        public int V2

        {
            get => _v2;
            set => _v2 = value;
        }

        [ProtoBuf.ProtoMember(3)]
        public int V3

        {
            get => _v3;
            set => _v3 = value;
        }

        public TriangleIndices()
        {
        }

        public TriangleIndices(int v1, int v2, int v3)
        {
            V1 = v1;
            V2 = v2;
            V3 = v3;
        }

        /// <summary>
        /// Builds a new list in V1, V2, V3 order on each call.
        /// </summary>
        public List<int> Vertices()
        {
            var vertices = new List<int>();
            vertices.Add(V1);
            vertices.Add(V2);
            vertices.Add(V3);
            return vertices;
        }

        public TriangleIndices Clone()
        {
            return new TriangleIndices(V1, V2, V3);
        }

        public override string ToString()
        {
            return $"v1: {V1}, v2: {V2}, v3: {V3}";
        }

        /// <summary>
        /// Flattens triangles into V1, V2, V3 triples; (0,1,2) and (2,1,3) give {0,1,2,2,1,3}.
        /// IndicesFromArray reverses it.
        /// </summary>
        public static int[] IndicesToArray(List<TriangleIndices> indices)
        {
            var count = indices.Count;
            var indicesArray = new int[count * 3];

            for (var i = 0; i < count; i++)
            {
                indicesArray[i * 3] = indices[i].V1;
                indicesArray[i * 3 + 1] = indices[i].V2;
                indicesArray[i * 3 + 2] = indices[i].V3;
            }

            return indicesArray;
        }

        public static void IndicesToString(IEnumerable<TriangleIndices> indices, StringBuilder builder)
        {
            // Each index is followed by ';' and the last character is then removed; with at least
            // one triangle that is the final separator, so (0,1,2) becomes [0;1;2].
            builder.Append($"[");
            foreach (var triangle in indices)
            {
                builder.Append(triangle.V1);
                builder.Append(";");
                builder.Append(triangle.V2);
                builder.Append(";");
                builder.Append(triangle.V3);
                builder.Append(";");
            }
            builder.Remove(builder.Length - 1, 1);
            builder.Append($"]");
        }

        public static List<TriangleIndices> IndicesFromArray(int[] indicesArray)
        {
            // Reads the array in steps of three; its length must be a multiple of 3, otherwise the
            // last step reads past the end and throws IndexOutOfRangeException.
            var length = indicesArray.Length;
            var indices = new List<TriangleIndices>(length / 3);

            for (var i = 0; i < length; i += 3)
            {
                indices.Add(new TriangleIndices(indicesArray[i], indicesArray[i + 1], indicesArray[i + 2]));
            }

            return indices;
        }
    }
}
