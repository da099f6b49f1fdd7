/*
 * Holds an integer width and height as a mutable value type.
 */
namespace App.Geometry
{
	public struct Dimensions
	{
		public int Width;
		public int Height;
	}
}
