/*
 * A mutable quaternion with double components that supports the Hamilton product, conversion to a
 * rotation matrix, building from Euler angles in degrees, and normalisation in place. The
 * components are private, so values come in only through the constructor or FromEuler.
 */
using System;
using Melvidor.Data;

namespace Quaternions
{
    public class Quaternion2
    {
        private double _x;
        private double _y;
        private double _z;
        private double _w;

        public double Magnitude()
        {
            return Math.Sqrt(_w * _w + SquaredVectorLength());
        }

        public double SquaredVectorLength()
        {
            return _x * _x + _y * _y + _z * _z;
        }

        public Quaternion2() { }

        public Quaternion2(double x, double y, double z, double w)
        {
            _x = x;
            _y = y;
            _z = z;
            this._w = w;
        }

        /// <summary>
        /// Multiply builds a new instance and rebinds only the local a to it, so neither operand's
        /// object changes.
        /// </summary>
        public static Quaternion2 operator *(Quaternion2 a, Quaternion2 b)
        {
            Multiply(ref a, ref b, out a);
            return a;
        }

        /// <summary>
        /// Hamilton product a·b; the order matters, so a*b and b*a generally differ.
        /// </summary>
        public static void Multiply(ref Quaternion2 a, ref Quaternion2 b, out Quaternion2 result)
        {
            result = new Quaternion2
            {
                _w = a._w * b._w - a._x * b._x - a._y * b._y - a._z * b._z,
                _x = a._w * b._x + a._x * b._w + a._y * b._z - a._z * b._y,
                _y = a._w * b._y + a._y * b._w + a._z * b._x - a._x * b._z,
                _z = a._w * b._z + a._z * b._w + a._x * b._y - a._y * b._x
            };
        }

        public static Matrix4 ToMatrix(Quaternion2 q)
        {
            ToMatrix(ref q, out var result);
            return result;
        }

        /// <summary>
        /// Fills only the rotation block at elements 0–2, 4–6 and 8–10; the other elements keep
        /// what new Matrix4 sets. The standard formula expects a unit quaternion, and (0,0,0,1)
        /// puts 1 on the diagonal.
        /// </summary>
        private static void ToMatrix(ref Quaternion2 q, out Matrix4 result)
        {
            result = new Matrix4();
            var x = q._x;
            var y = q._y;
            var z = q._z;
            var w = q._w;
            var x2 = x * x;
            var xy = x * y;
            var xz = x * z;
            var xw = x * w;

            var y2 = y * y;
            var yz = y * z;
            var yw = y * w;

            var z2 = z * z;
            var zw = z * w;

            result.elements[0] = 1 - 2 * (y2 + z2);
            result.elements[1] = 2 * (xy + zw);
            result.elements[2] = 2 * (xz - yw);

            result.elements[4] = 2 * (xy - zw);
            result.elements[5] = 1 - 2 * (x2 + z2);
            result.elements[6] = 2 * (yz + xw);

            result.elements[8] = 2 * (xz + yw);
            result.elements[9] = 2 * (yz - xw);
            result.elements[10] = 1 - 2 * (x2 + y2);
        }

        /// <summary>
        /// Uses the half-angle cosines and sines of each radian angle. For example, x=180 with
        /// y=z=0 gives x=0, y=0, z=1, w=0.
        /// </summary>
        public static Quaternion2 FromEuler(double x, double y, double z)
        {
            var xr = x * Math.PI / 180;
            var yr = y * Math.PI / 180;
            var zr = z * Math.PI / 180;

            var x2 = Math.Cos(yr / 2);
            var x1 = Math.Cos(xr / 2);
            var x0 = Math.Cos(zr / 2);

            var y2 = Math.Sin(yr / 2);
            var y1 = Math.Sin(xr / 2);
            var y0 = Math.Sin(zr / 2);

            var q = new Quaternion2
            {
                _w = x2 * x1 * x0 - y2 * y1 * y0,

                _x = y2 * y1 * x0 + x2 * x1 * y0,

                _y = y2 * x1 * x0 + x2 * y1 * y0,

                _z = x2 * y1 * x0 - y2 * x1 * y0
            };

            // Normalisation runs only when |w| goes above 1.
            if (Math.Abs(q._w) > 1)
            {
                q.Normalize();
            }

            return q;
        }

        /// <summary>
        /// A zero quaternion makes l infinite and turns every component into NaN.
        /// </summary>
        public void Normalize()
        {
            var l = 1 / Magnitude();

            _x *= l;
            _y *= l;
            _z *= l;
            _w *= l;
        }
    }
}
