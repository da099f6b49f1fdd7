/*
 * Holds the platform extents along X, Y and Z as doubles.
 */
namespace Melvidor.Data.Structs
{
	public struct PlatformSize
	{
		public double X;

		public double Y;

		public double Z;
	}
}
