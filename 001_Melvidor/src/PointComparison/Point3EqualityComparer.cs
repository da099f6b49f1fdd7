/*
 * Treats Point3 values as equal when every coordinate lies within a small tolerance, for use as a
 * hash-collection comparer.
 */
using System;
using System.Collections.Generic;

namespace PointComparison;

internal class Point3EqualityComparer : IEqualityComparer<Melvidor.Data.Point3>
{
    public bool Equals( Melvidor.Data.Point3 a, Melvidor.Data.Point3 b )
    {
        if ( Math.Abs( a.X - b.X ) < 0.00001
            && Math.Abs( a.Y - b.Y ) < 0.00001
            && Math.Abs( a.Z - b.Z ) < 0.00001 ) return true;
        return false;
    }

    public int GetHashCode( Melvidor.Data.Point3 a )
    {
        // Rounding to four decimals makes 1.000004 and 1.000012 both hash as 1.0000, consistent
        // with Equals matching them.
        return HashCode.Combine( Math.Round( a.X, 4 ), Math.Round( a.Y, 4 ), Math.Round( a.Z, 4 ) );
    }
}
