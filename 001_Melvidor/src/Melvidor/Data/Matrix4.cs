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
		// Copies, so edits never reach the shared Identity.
		elements = new List<double>(Identity);
	}

	public Matrix4(List<double> matrix)
	{
		elements = new List<double>
		{
			matrix[0], matrix[1], matrix[2], matrix[3], matrix[4], matrix[5], matrix[6], matrix[7], matrix[8], matrix[9],
			matrix[10], matrix[11], matrix[12], matrix[13], matrix[14], matrix[15]
		};
	}

	public Matrix4(params double[] elems)
	{
		elements = new List<double>(elems);
	}

	/// <summary>
	/// Needs at least 12 numbers split on single spaces, with "." as the decimal point. A double
	/// space gives an empty token and a FormatException. "1 0 0 0 1 0 0 0 1 5 6 7" puts translation
	/// 5, 6, 7 at indices 12–14.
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
	/// Uses exact comparison with no tolerance, and a list of any other length never matches.
	/// </summary>
	public bool IsIdentity()
	{
		return elements.SequenceEqual(Identity);
	}

	/// <summary>
	/// The argument is the left factor: result index c*4+r sums matrix4[k*4+r] * this[c*4+k].
	/// Neither input changes, and this matrix can be its own argument because results go into a
	/// separate copy.
	/// </summary>
	public Matrix4 MultiplyMatrix(Matrix4 matrix4)
	{
		List<double> list = this.elements.ToList();
		List<double> elements = matrix4.elements;
		List<double> list2 = this.elements.ToList();
		double num = elements[0];
		double num2 = elements[4];
		double num3 = elements[8];
		double num4 = elements[12];
		double num5 = elements[1];
		double num6 = elements[5];
		double num7 = elements[9];
		double num8 = elements[13];
		double num9 = elements[2];
		double num10 = elements[6];
		double num11 = elements[10];
		double num12 = elements[14];
		double num13 = elements[3];
		double num14 = elements[7];
		double num15 = elements[11];
		double num16 = elements[15];
		double num17 = list[0];
		double num18 = list[4];
		double num19 = list[8];
		double num20 = list[12];
		double num21 = list[1];
		double num22 = list[5];
		double num23 = list[9];
		double num24 = list[13];
		double num25 = list[2];
		double num26 = list[6];
		double num27 = list[10];
		double num28 = list[14];
		double num29 = list[3];
		double num30 = list[7];
		double num31 = list[11];
		double num32 = list[15];
		list2[0] = num * num17 + num2 * num21 + num3 * num25 + num4 * num29;
		list2[4] = num * num18 + num2 * num22 + num3 * num26 + num4 * num30;
		list2[8] = num * num19 + num2 * num23 + num3 * num27 + num4 * num31;
		list2[12] = num * num20 + num2 * num24 + num3 * num28 + num4 * num32;
		list2[1] = num5 * num17 + num6 * num21 + num7 * num25 + num8 * num29;
		list2[5] = num5 * num18 + num6 * num22 + num7 * num26 + num8 * num30;
		list2[9] = num5 * num19 + num6 * num23 + num7 * num27 + num8 * num31;
		list2[13] = num5 * num20 + num6 * num24 + num7 * num28 + num8 * num32;
		list2[2] = num9 * num17 + num10 * num21 + num11 * num25 + num12 * num29;
		list2[6] = num9 * num18 + num10 * num22 + num11 * num26 + num12 * num30;
		list2[10] = num9 * num19 + num10 * num23 + num11 * num27 + num12 * num31;
		list2[14] = num9 * num20 + num10 * num24 + num11 * num28 + num12 * num32;
		list2[3] = num13 * num17 + num14 * num21 + num15 * num25 + num16 * num29;
		list2[7] = num13 * num18 + num14 * num22 + num15 * num26 + num16 * num30;
		list2[11] = num13 * num19 + num14 * num23 + num15 * num27 + num16 * num31;
		list2[15] = num13 * num20 + num14 * num24 + num15 * num28 + num16 * num32;
		return new Matrix4(list2);
	}

	/// <summary>
	/// Keeps the caller's list without copying, so that list also gets its translation entries
	/// 12–14 set to zero.
	/// </summary>
	public void ChangeMatrix(List<double> matrix4)
	{
		elements = matrix4;
		List<double> obj = elements;
		double num = (elements[13] = (elements[14] = 0.0));
		obj[12] = num;
	}

	/// <summary>
	/// Copies only the first 16 entries, and a shorter list throws.
	/// </summary>
	public Matrix4 Clone()
	{
		return new Matrix4(elements);
	}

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
	/// Gives a pure rotation only for a unit-length axis, and the axis is not normalised here. Axis
	/// (0,0,1) at π/2 yields [0]=0, [1]=1, [4]=-1, [5]=0.
	/// </summary>
	public static Matrix4 FromAxisAngle(Point3 axis, double angleRadians)
	{
		Matrix4 matrix = new Matrix4();
		double x = axis.X;
		double y = axis.Y;
		double z = axis.Z;
		double num = Math.Sin(angleRadians);
		double num2 = Math.Cos(angleRadians);
		double num3 = x * x;
		double num4 = y * y;
		double num5 = z * z;
		double num6 = x * y;
		double num7 = x * z;
		double num8 = y * z;
		matrix.elements[0] = num3 + num2 * (1.0 - num3);
		matrix.elements[1] = num6 - num2 * num6 + num * z;
		matrix.elements[2] = num7 - num2 * num7 - num * y;
		matrix.elements[3] = 0.0;
		matrix.elements[4] = num6 - num2 * num6 - num * z;
		matrix.elements[5] = num4 + num2 * (1.0 - num4);
		matrix.elements[6] = num8 - num2 * num8 + num * x;
		matrix.elements[7] = 0.0;
		matrix.elements[8] = num7 - num2 * num7 + num * y;
		matrix.elements[9] = num8 - num2 * num8 - num * x;
		matrix.elements[10] = num5 + num2 * (1.0 - num5);
		matrix.elements[11] = 0.0;
		matrix.elements[12] = 0.0;
		matrix.elements[13] = 0.0;
		matrix.elements[14] = 0.0;
		matrix.elements[15] = 1.0;
		return matrix;
	}
}
