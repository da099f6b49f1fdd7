/*
 * Mutable value type holding a two-dimensional point as doubles.
 */
namespace Printing.Measures;

public struct Point2D
{
	public double X;

	public double Y;
}
