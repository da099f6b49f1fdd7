/*
 * Mutable struct of four public doubles, Left, Top, Right and Bottom; no order among them is
 * enforced.
 */
namespace Nesting.Bounds
{
    public struct Bounds2
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;
    }
}
