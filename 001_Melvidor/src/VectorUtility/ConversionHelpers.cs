using System;

namespace VectorUtility
{
    public static class ConversionHelpers
    {
        public static class MathUtility
        {
            /// <summary>
            /// True when a difference, such as that of two coordinates, is zero within 1e-9.
            /// </summary>
            public static bool ApproximatelyEqual(double difference)
            {
                return Math.Abs(difference) < 1e-9;
            }
        }
    }
}
