/*
 * Mutable 2D double vector value type with arithmetic operators, rotation, perpendiculars,
 * distances, normalization and projection onto a line given as A·x + B·y + C = 0. Most methods
 * return new values, but Negate and Normalize also overwrite the receiver's fields; because the
 * struct is copied on assignment, that affects only the variable it was called on. Equality is
 * exact component comparison through double.Equals, and ==, != and Equals(object) all route
 * through EqualsVector, so the three always agree.
 */
using System;
using System.Windows;

namespace Geometry.Vectors
{
	//====================================================
	//====================================================
	public struct Vector2D
	{
		//====================================================
		public double X;
		public double Y;

		//====================================================
		public static Vector2D Empty;
		public static Vector2D Origin;

		//====================================================
		static Vector2D()
		{
			Empty = new Vector2D( double.MinValue, double.MinValue );
			Origin = new Vector2D( 0d, 0d );
		}

		//====================================================
		public Vector2D( Vector2D a )
		{
			X = a.X;
			Y = a.Y;
		}

		//====================================================
		public Vector2D( double a, double b )
		{
			X = a;
			Y = b;
		}

		//====================================================
		public void Negate()
		{
			X = -X;
			Y = -Y;
		}

		//====================================================
		public Vector2D Negated()
		{
			return new Vector2D( -X, -Y );
		}

		//====================================================
		public readonly Vector2D Rotate( double a )
		{
			// Rotation is counterclockwise by a radians: (1,0) rotated by π/2 gives about (0,1),
			// with a tiny floating-point residue in X.
			double tmpCospAngle = Math.Cos( a );
			double tmpSinAngle = Math.Sin( a );

			return new Vector2D( X * tmpCospAngle - Y * tmpSinAngle, X * tmpSinAngle + Y * tmpCospAngle );
		}

		//====================================================
		public readonly Vector2D Perpendicular( bool a )
		{
			// True gives the clockwise perpendicular, so (1,0) becomes (0,-1); false gives the
			// counterclockwise one, so (1,0) becomes (0,1).
			if ( a )
				return new Vector2D( Y, -X );
			return new Vector2D( -Y, X );
		}

		//====================================================
		public readonly double DistanceTo( Vector2D a )
		{
			double dx = X - a.X;
			double dy = Y - a.Y;
			return Math.Sqrt( dx * dx + dy * dy );
		}

		//====================================================
		public Vector2D Normalize()
		{
			// For a zero vector the reciprocal is infinite, and both components become NaN.
			double lengthReciprocal = 1.0 / Math.Sqrt( X * X + Y * Y );
			// The compound assignments write the unit components back into this instance as well
			// as into the returned copy.
			return new Vector2D( X *= lengthReciprocal, Y *= lengthReciprocal );
		}

		//====================================================
		public readonly double Dot( Vector2D a )
		{
			return X * a.X + Y * a.Y;
		}

		//====================================================
		public readonly double DistanceSquared( Vector2D a )
		{
			double dx = X - a.X;
			double dy = Y - a.Y;
			return dx * dx + dy * dy;
		}

		//====================================================
		// http://math.stackexchange.com/a/1209643
		internal readonly double ProjectOntoLine( Geometry.LineEquations.Line line, out Vector2D result )
		{
			// The line is A·x + B·y + C = 0, and A and B must not both be zero, or tmp is zero and
			// the outputs are infinite or NaN. Example: A=1, B=0, C=0 (the y axis) with the point
			// (3,4) gives result (0,4) and returns 9.
			double A = line.A;
			double B = line.B;
			double C = line.C;
			double linearDistance = A * X + B * Y + C;
			double tmp = A * A + B * B;

			result = new Vector2D( ( B * ( B * X - A * Y ) - A * C ) / tmp, ( A * ( A * Y - B * X ) - B * C ) / tmp );
			// The return is the squared perpendicular distance, so no square root is taken.
			return linearDistance * linearDistance / tmp;
		}

		//====================================================
		public static Vector2D operator -( Vector2D a, Vector2D b )
		{
			return new Vector2D( a.X - b.X, a.Y - b.Y );
		}

		//====================================================
		public static Vector2D operator +( Vector2D a, Vector2D b )
		{
			return new Vector2D( a.X + b.X, a.Y + b.Y );
		}

		//====================================================
		public static Vector2D operator *( Vector2D a, double b )
		{
			return new Vector2D( a.X * b, a.Y * b );
		}

		//====================================================
		public static Vector2D operator *( double a, Vector2D b )
		{
			return new Vector2D( b.X * a, b.Y * a );
		}

		//====================================================
		public static bool operator ==( Vector2D a, Vector2D b )
		{
			return a.EqualsVector( b );
		}

		//====================================================
		public static bool operator !=( Vector2D a, Vector2D b )
		{
			return !( a == b );
		}

		//====================================================
		public readonly bool EqualsVector( Vector2D a )
		{
			// double.Equals treats NaN as equal to NaN, so a vector holding NaN compares equal to
			// itself here, unlike a comparison with the built-in double ==.
			return X.Equals( a.X ) && Y.Equals( a.Y );
		}

		//====================================================
		public override readonly bool Equals( object a )
		{
			if ( a == null )
				return false;

			return a is Vector2D && EqualsVector( (Vector2D)a );
		}

		//====================================================
		public override readonly int GetHashCode()
		{
			// Multiplication binds tighter than XOR, so X's hash is scaled by 397 before
			// combining; this keeps (a,b) and (b,a) from always colliding.
			return X.GetHashCode() * 397 ^ Y.GetHashCode();
		}

		//====================================================
		public override readonly string ToString()
		{
			// The doubled braces emit literal braces, as in "{1.5,2}"; the numbers use the current
			// culture, so the decimal separator may itself be a comma.
			return $"{{{X},{Y}}}";
		}

		//====================================================
		//====================================================
	}


	//====================================================
	//====================================================
}
