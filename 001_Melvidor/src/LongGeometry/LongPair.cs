/*
 * An integer pair serialized with MessagePack as two keyed fields, with X and Y as aliases, exact
 * equality, and component-wise addition and subtraction. Constructors that take doubles or a
 * DoublePair round each component to the nearest long.
 */
using System;
using System.Linq;
using MessagePack;
using DoubleGeometry;

namespace LongGeometry
{
    [MessagePackObject]
    public struct LongPair
    {
        /// <summary>
        /// Keys 0 and 1 fix the serialized layout. The aliases carry IgnoreMember, so each value is
        /// written once.
        /// </summary>
        [Key(0)] public long First;
        [Key(1)] public long Second;

        [IgnoreMember] public long X { get => First; set => First = value; }
        [IgnoreMember] public long Y { get => Second; set => Second = value; }

        public LongPair(LongPair rhs)
        {
            First = rhs.First;
            Second = rhs.Second;
        }

        public LongPair(long x, long y)
        {
            this.First = x;
            this.Second = y;
        }

        public LongPair(double x, double y)
        {
            // Math.Round defaults to banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            this.First = (long) System.Math.Round(x);
            this.Second = (long) System.Math.Round(y);
        }

        public LongPair(DoublePair v)
        {
            this.First = (long) System.Math.Round(v.First);
            this.Second = (long) System.Math.Round(v.Second);
        }

        /// <summary>
        /// Scales before rounding, so (3, 5) with 0.5 gives (1.5, 2.5) and then (2, 2).
        /// </summary>
        public LongPair(LongPair s, double mod)
        {
            this.First = (long) System.Math.Round(s.First * mod);
            this.Second = (long) System.Math.Round(s.Second * mod);
        }

        public LongPair(DoublePair v, double mod)
        {
            this.First = (long) System.Math.Round(v.First * mod);
            this.Second = (long) System.Math.Round(v.Second * mod);
        }

        public static bool operator ==(LongPair lhs, LongPair rhs)
        {
            return lhs.First == rhs.First && lhs.Second == rhs.Second;
        }

        public static bool operator !=(LongPair lhs, LongPair rhs)
        {
            // Gives the same result as negating ==: true when either component differs.
            return !(lhs.First == rhs.First) || lhs.Second != rhs.Second;
        }

        public static LongPair operator +(LongPair lhs, LongPair rhs)
        {
            return new LongPair(lhs.First + rhs.First, lhs.Second + rhs.Second);
        }

        public static LongPair operator -(LongPair lhs, LongPair rhs)
        {
            return new LongPair(lhs.First - rhs.First, lhs.Second - rhs.Second);
        }

        public override string ToString()
        {
            return $"{First};{Second};";
        }
        
        public override bool Equals(object obj)
        {
            if (!(obj is null) && obj is LongPair temp)
            {
                return this == temp;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals for every pair, though hashed
            // collections then put all pairs in one bucket.
            return 0;
        }
    }
}
