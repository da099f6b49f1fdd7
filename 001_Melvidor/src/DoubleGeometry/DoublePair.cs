/*
 * A mutable pair of doubles that can be built from another pair or a LongPair, optionally scaled
 * by a factor. Two pairs are compared with approximate rather than exact equality.
 */
using static VectorUtility.ConversionHelpers;

namespace DoubleGeometry
{
    public struct DoublePair
    {
        public double First;
        public double Second;

        public DoublePair(DoublePair v)
        {
            First = v.First;
            Second = v.Second;
        }

        public DoublePair(LongGeometry.LongPair v)
        {
            First = v.First;
            Second = v.Second;
        }

        public DoublePair(DoublePair v, double mod)
        {
            First = v.First * mod;
            Second = v.Second * mod;
        }

        /// <summary>
        /// Each component is scaled by mod, and a LongPair is widened to double before the
        /// multiply, so (3, 5) with 0.5 gives (1.5, 2.5).
        /// </summary>
        public DoublePair(LongGeometry.LongPair v, double mod)
        {
            First = v.First * mod;
            Second = v.Second * mod;
        }

        public DoublePair(long x, long y)
        {
            First = x;
            Second = y;
        }

        public DoublePair(double x, double y)
        {
            First = x;
            Second = y;
        }

        public override string ToString()
        {
            return $"{First};{Second};";
        }

        public static bool operator ==(DoublePair lhs, DoublePair rhs)
        {
            // Each component difference goes to MathUtility.ApproximatelyEqual, and both must
            // pass.
            return MathUtility.ApproximatelyEqual(lhs.First - rhs.First) && MathUtility.ApproximatelyEqual(lhs.Second - rhs.Second);
        }

        public static bool operator !=(DoublePair lhs, DoublePair rhs)
        {
            return !MathUtility.ApproximatelyEqual(lhs.First - rhs.First) || !MathUtility.ApproximatelyEqual(lhs.Second - rhs.Second);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is null) && obj is DoublePair v)
            {
                return this == v;
            }

            return false;
        }

        /// <summary>
        /// Changes the struct in place, so calling it on a copy, such as a value read from a
        /// property, leaves the source unchanged.
        /// </summary>
        public void Negate()
        {
            First = -First;
            Second = -Second;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps pairs that compare approximately equal hashing alike.
            return 0;
        }
    }
}
