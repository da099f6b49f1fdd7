/*
 * Mutable struct holding four integer edges and one integer margin.
 */
namespace PrintLayout
{
    public struct PrintDimensions
    {
	    public int Left;
	    public int Top;
	    public int Right;
	    public int Bottom;
	    public int Margin;
	}
}
