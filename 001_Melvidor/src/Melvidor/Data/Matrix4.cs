/*
 * Holds a 4x4 transform as 16 doubles in column-major order, so indices 12 to 14 carry the
 * translation, and the list is serialized as protobuf member 1. Matrices come from identity,
 * copied lists or arrays, or a 12-number string. The factories FromScale and FromAxisAngle start
 * from identity and overwrite entries. MultiplyMatrix and Clone return new instances. ChangeMatrix
 * instead adopts the caller's list and edits it in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ProtoBuf;

namespace Melvidor.Data;

[ProtoContract]
[Serializable]
public class Matrix4
{
	[ProtoMember(1)]
	public List<double> elements;

	/// <summary>
	/// Shared template that is copied, never handed out, so callers cannot alter the identity
	/// through an instance.
	/// </summary>
	private static double[] Identity;

	static Matrix4()
	{
		Identity = new double[16]
		{
			1.0, 0.0, 0.0, 0.0, 0.0, 1.0, 0.0, 0.0, 0.0, 0.0,
			1.0, 0.0, 0.0, 0.0, 0.0, 1.0
		};
	}

	public Matrix4()
	{
		elements = new List<double>(Identity);
	}

	/// <summary>
	/// Copies exactly the first 16 entries; a shorter list throws and extra entries are dropped.
	/// </summary>
	public Matrix4(List<double> matrix)
	{
		elements = new List<double>
		{
			matrix[0], matrix[1], matrix[2], matrix[3], matrix[4], matrix[5], matrix[6], matrix[7], matrix[8], matrix[9],
			matrix[10], matrix[11], matrix[12], matrix[13], matrix[14], matrix[15]
		};
	}

	/// <summary>
	/// Takes the array as given with no length check, so any count is accepted.
	/// </summary>
	public Matrix4(params double[] elems)
	{
		elements = new List<double>(elems);
	}

	/// <summary>
	/// Reads 12 space-separated invariant-culture numbers as four columns of three and fills in the
	/// bottom row 0,0,0,1; fewer than 12 numbers throws.
	/// </summary>
	public Matrix4(string transform)
	{
		double[] array = transform.Split(" ".ToCharArray()).Select((string v) => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
		elements = new List<double>
		{
			array[0], array[1], array[2], 0.0, array[3], array[4], array[5], 0.0, array[6], array[7],
			array[8], 0.0, array[9], array[10], array[11], 1.0
		};
	}

	/// <summary>
	/// Exact comparison, so an extra element or a tiny rounding error makes this false.
	/// </summary>
	public bool IsIdentity()
	{
		return elements.SequenceEqual(Identity);
	}

	/// <summary>
	/// Returns argument times this, with this applied first to column vectors; neither input is
	/// modified. The a values come from the argument and the b values from this, each read as
	/// row-then-column of the column-major layout.
	/// </summary>
	public Matrix4 MultiplyMatrix(Matrix4 matrix4)
	{
		List<double> right = this.elements.ToList();
		List<double> elements = matrix4.elements;
		List<double> result = this.elements.ToList();
		double a00 = elements[0];
		double a01 = elements[4];
		double a02 = elements[8];
		double a03 = elements[12];
		double a10 = elements[1];
		double a11 = elements[5];
		double a12 = elements[9];
		double a13 = elements[13];
		double a20 = elements[2];
		double a21 = elements[6];
		double a22 = elements[10];
		double a23 = elements[14];
		double a30 = elements[3];
		double a31 = elements[7];
		double a32 = elements[11];
		double a33 = elements[15];
		double b00 = right[0];
		double b01 = right[4];
		double b02 = right[8];
		double b03 = right[12];
		double b10 = right[1];
		double b11 = right[5];
		double b12 = right[9];
		double b13 = right[13];
		double b20 = right[2];
		double b21 = right[6];
		double b22 = right[10];
		double b23 = right[14];
		double b30 = right[3];
		double b31 = right[7];
		double b32 = right[11];
		double b33 = right[15];
		result[0] = a00 * b00 + a01 * b10 + a02 * b20 + a03 * b30;
		result[4] = a00 * b01 + a01 * b11 + a02 * b21 + a03 * b31;
		result[8] = a00 * b02 + a01 * b12 + a02 * b22 + a03 * b32;
		result[12] = a00 * b03 + a01 * b13 + a02 * b23 + a03 * b33;
		result[1] = a10 * b00 + a11 * b10 + a12 * b20 + a13 * b30;
		result[5] = a10 * b01 + a11 * b11 + a12 * b21 + a13 * b31;
		result[9] = a10 * b02 + a11 * b12 + a12 * b22 + a13 * b32;
		result[13] = a10 * b03 + a11 * b13 + a12 * b23 + a13 * b33;
		result[2] = a20 * b00 + a21 * b10 + a22 * b20 + a23 * b30;
		result[6] = a20 * b01 + a21 * b11 + a22 * b21 + a23 * b31;
		result[10] = a20 * b02 + a21 * b12 + a22 * b22 + a23 * b32;
		result[14] = a20 * b03 + a21 * b13 + a22 * b23 + a23 * b33;
		result[3] = a30 * b00 + a31 * b10 + a32 * b20 + a33 * b30;
		result[7] = a30 * b01 + a31 * b11 + a32 * b21 + a33 * b31;
		result[11] = a30 * b02 + a31 * b12 + a32 * b22 + a33 * b32;
		result[15] = a30 * b03 + a31 * b13 + a32 * b23 + a33 * b33;
		return new Matrix4(result);
	}

	/// <summary>
	/// Keeps the caller's list itself rather than a copy and zeroes its translation entries 12 to
	/// 14, so the caller sees that change too.
	/// </summary>
	public void ChangeMatrix(List<double> matrix4)
	{
		elements = matrix4;
		List<double> obj = elements;
		double num = (elements[13] = (elements[14] = 0.0));
		obj[12] = num;
	}

	public Matrix4 Clone()
	{
		return new Matrix4(elements);
	}

	/// <summary>
	/// Sets the diagonal on the identity list the default constructor just made.
	/// </summary>
	public static Matrix4 FromScale(double scaleX, double scaleY, double scaleZ)
	{
		return new Matrix4
		{
			elements = 
			{
				[0] = scaleX,
				[5] = scaleY,
				[10] = scaleZ
			}
		};
	}

	/// <summary>
	/// Gives a pure rotation only for a unit-length axis. For example, axis (0,0,1) at pi/2 gives
	/// sin 1 and cos 0, so column 0 becomes (0,1,0) and x maps onto y.
	/// </summary>
	public static Matrix4 FromAxisAngle(Point3 axis, double angleRadians)
	{
		Matrix4 matrix = new Matrix4();
		double x = axis.X;
		double y = axis.Y;
		double z = axis.Z;
		double sin = Math.Sin(angleRadians);
		double cos = Math.Cos(angleRadians);
		double xx = x * x;
		double yy = y * y;
		double zz = z * z;
		double xy = x * y;
		double xz = x * z;
		double yz = y * z;
		matrix.elements[0] = xx + cos * (1.0 - xx);
		matrix.elements[1] = xy - cos * xy + sin * z;
		matrix.elements[2] = xz - cos * xz - sin * y;
		matrix.elements[3] = 0.0;
		matrix.elements[4] = xy - cos * xy - sin * z;
		matrix.elements[5] = yy + cos * (1.0 - yy);
		matrix.elements[6] = yz - cos * yz + sin * x;
		matrix.elements[7] = 0.0;
		matrix.elements[8] = xz - cos * xz + sin * y;
		matrix.elements[9] = yz - cos * yz - sin * x;
		matrix.elements[10] = zz + cos * (1.0 - zz);
		matrix.elements[11] = 0.0;
		matrix.elements[12] = 0.0;
		matrix.elements[13] = 0.0;
		matrix.elements[14] = 0.0;
		matrix.elements[15] = 1.0;
		return matrix;
	}
}
