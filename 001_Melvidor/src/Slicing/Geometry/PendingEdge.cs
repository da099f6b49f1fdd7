/*
 * Holds a fixed edge between two 3D points with an integer angle, plus a mutable pending point
 * that TogglePending switches between set and null. Two edges compare equal when their endpoints
 * match in either direction within a 1E-05 tolerance, so an edge and its reverse count as the same
 * edge.
 */
using System.Numerics;
using VectorMath;

namespace Slicing.Geometry;

internal class PendingEdge
{
	private readonly Vector3 start;

	private readonly Vector3 end;

	private readonly int angle;

	private Vector3? pending;

	[global::System.Runtime.CompilerServices.SpecialName]
	internal Vector3 GetStart()
	{
		return start;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal Vector3 GetEnd()
	{
		return end;
	}

	internal int Angle => angle;

	[global::System.Runtime.CompilerServices.SpecialName]
	internal Vector3? GetPending()
	{
		return pending;
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	private void SetPending(Vector3? value)
	{
		pending = value;
	}

	internal PendingEdge(Vector3 start, Vector3 end, int angle = 0)
	{
		this.start = start;
		this.end = end;
		this.angle = angle;
	}

	/// <summary>
	/// If a pending point is already set, the argument is ignored and the point is cleared;
	/// otherwise the argument is stored, so two calls return to the empty state.
	/// </summary>
	internal void TogglePending(Vector3 point)
	{
		if (GetPending().HasValue)
		{
			SetPending(null);
		}
		else
		{
			SetPending(point);
		}
	}

	public override bool Equals(object obj)
	{
		if (!(obj is PendingEdge))
		{
			return false;
		}
		PendingEdge other = (PendingEdge)obj;
		return VectorExtensions.NearlyEquals(GetStart(), other.GetStart(), 1E-05f) && VectorExtensions.NearlyEquals(GetEnd(), other.GetEnd(), 1E-05f) || VectorExtensions.NearlyEquals(GetStart(), other.GetEnd(), 1E-05f) && VectorExtensions.NearlyEquals(GetEnd(), other.GetStart(), 1E-05f);
	}

	public override int GetHashCode()
	{
		// Adding the two hashes gives the same result whichever endpoint comes first, matching the
		// direction-free comparison in Equals.
		return GetStart().GetHashCode() + GetEnd().GetHashCode();
	}

	public override string ToString()
	{
		return $"({GetStart()}, {GetEnd()}";
	}
}
