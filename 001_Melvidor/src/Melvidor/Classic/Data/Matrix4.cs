/*
 * Represents a 4×4 transform as a list of 16 doubles in column-major order: element (row r, column
 * c) sits at index c*4+r, and the translation is at indices 12–14. Constructors build the list
 * from the identity, another list, raw values or a 12-number text form. The static factories start
 * from identity and overwrite entries for scaling or axis rotation. MultiplyMatrix and Clone
 * return new instances, while ChangeMatrix replaces the stored list in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Melvidor.Classic.Data
{
    [Serializable, ProtoContract]
    public partial class Matrix4
    {
        /// <summary>
        /// Shared identity values; the default constructor copies them into a fresh list, so
        /// editing an instance leaves this array untouched.
        /// </summary>
        private static readonly double[] Identity = new[]
        {
            1.0, 0.0, 0.0, 0.0,
            0.0, 1.0, 0.0, 0.0,
            0.0, 0.0, 1.0, 0.0,
            0.0, 0.0, 0.0, 1.0
        };

        public Matrix4()
        {
            elements = new List<double>(Identity);
        }

        /// <summary>
        /// Copies only the first 16 entries into a new list, so later changes to the caller's list
        /// do not reach this matrix; fewer than 16 entries throws ArgumentOutOfRangeException.
        /// </summary>
        public Matrix4(List<double> matrix)
        {
            var values = new List<double>();
            values.Add(matrix[0]);
            values.Add(matrix[1]);
            values.Add(matrix[2]);
            values.Add(matrix[3]);
            values.Add(matrix[4]);
            values.Add(matrix[5]);
            values.Add(matrix[6]);
            values.Add(matrix[7]);
            values.Add(matrix[8]);
            values.Add(matrix[9]);
            values.Add(matrix[10]);
            values.Add(matrix[11]);
            values.Add(matrix[12]);
            values.Add(matrix[13]);
            values.Add(matrix[14]);
            values.Add(matrix[15]);

            elements = values;
        }

        /// <summary>
        /// Copies the given values into a new list in the order given, index 0 first.
        /// </summary>
        public Matrix4(params double[] elems)
        {
            elements = new List<double>(elems);
        }

        /// <summary>
        /// Reads the first 12 invariant-culture numbers as four groups of three and pads each group
        /// to four entries, e.g. "1,0,0,0,1,0,0,0,1,5,6,7" gives identity with 5, 6, 7 at indices
        /// 12–14; fewer than 12 values throws IndexOutOfRangeException.
        /// </summary>
        public Matrix4(string transform)
        {
            var values = transform.Split(',').Select(x => double.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            var valuesList = new List<double>();
            valuesList.Add(values[0]);
            valuesList.Add(values[1]);
            valuesList.Add(values[2]);
            valuesList.Add(0.0);

            valuesList.Add(values[3]);
            valuesList.Add(values[4]);
            valuesList.Add(values[5]);
            valuesList.Add(0.0);

            valuesList.Add(values[6]);
            valuesList.Add(values[7]);
            valuesList.Add(values[8]);
            valuesList.Add(0.0);

            valuesList.Add(values[9]);
            valuesList.Add(values[10]);
            valuesList.Add(values[11]);
            valuesList.Add(1.0);

            elements = valuesList;
        }

        public bool IsIdentity()
        {
            // Exact element-by-element comparison, so the list must hold exactly 16 values and any
            // rounding difference gives false.
            return elements.SequenceEqual(Identity);
        }

        public Matrix4 MultiplyMatrix(Matrix4 matrix4)
        {
            // Works on copies of this list; results starts as a copy only to get 16 slots, and
            // every slot is overwritten below.
            var thisMatrix = elements.ToList();
            var matrixToMultiply = matrix4.elements;
            var results = elements.ToList();
            var other0 = matrixToMultiply[0];
            var other4 = matrixToMultiply[4];
            var other8 = matrixToMultiply[8];
            var other12 = matrixToMultiply[12];
            var other1 = matrixToMultiply[1];
            var other5 = matrixToMultiply[5];
            var other9 = matrixToMultiply[9];
            var other13 = matrixToMultiply[13];
            var other2 = matrixToMultiply[2];
            var other6 = matrixToMultiply[6];
            var other10 = matrixToMultiply[10];
            var other14 = matrixToMultiply[14];
            var other3 = matrixToMultiply[3];
            var other7 = matrixToMultiply[7];
            var other11 = matrixToMultiply[11];
            var other15 = matrixToMultiply[15];
            var self0 = thisMatrix[0];
            var self4 = thisMatrix[4];
            var self8 = thisMatrix[8];
            var self12 = thisMatrix[12];
            var self1 = thisMatrix[1];
            var self5 = thisMatrix[5];
            var self9 = thisMatrix[9];
            var self13 = thisMatrix[13];
            var self2 = thisMatrix[2];
            var self6 = thisMatrix[6];
            var self10 = thisMatrix[10];
            var self14 = thisMatrix[14];
            var self3 = thisMatrix[3];
            var self7 = thisMatrix[7];
            var self11 = thisMatrix[11];
            var self15 = thisMatrix[15];
            // Each entry is a row of the argument dotted with a column of this matrix, giving
            // argument × this, so on column vectors this transform acts first. Example: this =
            // scale 2 and argument = translation (5,0,0) give index 0 = 2 and index 12 = 5.
            results[0] = other0 * self0 + other4 * self1 + other8 * self2 + other12 * self3;
            results[4] = other0 * self4 + other4 * self5 + other8 * self6 + other12 * self7;
            results[8] = other0 * self8 + other4 * self9 + other8 * self10 + other12 * self11;
            results[12] = other0 * self12 + other4 * self13 + other8 * self14 + other12 * self15;
            results[1] = other1 * self0 + other5 * self1 + other9 * self2 + other13 * self3;
            results[5] = other1 * self4 + other5 * self5 + other9 * self6 + other13 * self7;
            results[9] = other1 * self8 + other5 * self9 + other9 * self10 + other13 * self11;
            results[13] = other1 * self12 + other5 * self13 + other9 * self14 + other13 * self15;
            results[2] = other2 * self0 + other6 * self1 + other10 * self2 + other14 * self3;
            results[6] = other2 * self4 + other6 * self5 + other10 * self6 + other14 * self7;
            results[10] = other2 * self8 + other6 * self9 + other10 * self10 + other14 * self11;
            results[14] = other2 * self12 + other6 * self13 + other10 * self14 + other14 * self15;
            results[3] = other3 * self0 + other7 * self1 + other11 * self2 + other15 * self3;
            results[7] = other3 * self4 + other7 * self5 + other11 * self6 + other15 * self7;
            results[11] = other3 * self8 + other7 * self9 + other11 * self10 + other15 * self11;
            results[15] = other3 * self12 + other7 * self13 + other11 * self14 + other15 * self15;

            return new Matrix4(results);
        }

        public void ChangeMatrix(List<double> matrix4)
        {
            // Keeps the caller's list itself rather than a copy and clears indices 12–14 in it, so
            // the caller sees the translation zeroed too.
            elements = matrix4;
            elements[12] = elements[13] = elements[14] = 0.0;
        }

        public Matrix4 Clone()
        {
            // Goes through the list constructor, which copies the 16 values, so clone and original
            // change independently.
            return new Matrix4(elements);
        }

        public static Matrix4 FromScale(double scaleX, double scaleY, double scaleZ)
        {
            // Starts from identity and puts the factors on the diagonal, leaving translation zero.
            var matrix = new Matrix4();
            matrix.elements[0] = scaleX;
            matrix.elements[5] = scaleY;
            matrix.elements[10] = scaleZ;
            return matrix;
        }

        public static Matrix4 FromAxisAngle(Point3 axis, double angleRadians)
        {
            var m = new Matrix4();
            var x = axis.X;
            var y = axis.Y;
            var z = axis.Z;
            // Builds the rotation of angleRadians about axis, which must have unit length for the
            // result to be a pure rotation. Example: axis (0,0,1) and angle π/2 give c = 0, s = 1,
            // so index 1 = 1 and index 4 = -1, turning the x axis into the y axis.
            var c = Math.Cos(angleRadians);
            var s = Math.Sin(angleRadians);
            var x2 = x * x;
            var y2 = y * y;
            var z2 = z * z;
            var xy = x * y;
            var xz = x * z;
            var yz = y * z;

            m.elements[0] = x2 + c * (1 - x2);
            m.elements[1] = xy - c * xy + s * z;
            m.elements[2] = xz - c * xz - s * y;
            m.elements[3] = 0;
            m.elements[4] = xy - c * xy - s * z;
            m.elements[5] = y2 + c * (1 - y2);
            m.elements[6] = yz - c * yz + s * x;
            m.elements[7] = 0;
            m.elements[8] = xz - c * xz + s * y;
            m.elements[9] = yz - c * yz - s * x;
            m.elements[10] = z2 + c * (1 - z2);
            m.elements[11] = 0;
            m.elements[12] = 0;
            m.elements[13] = 0;
            m.elements[14] = 0;
            m.elements[15] = 1;
            return m;
        }
    }
}
