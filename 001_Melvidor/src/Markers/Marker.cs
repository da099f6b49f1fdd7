/*
 * Pairs a Polygon2 location with an ordinal and an active flag.
 */
namespace Markers
{
	public class Marker
	{
		public Nesting.Parts.Polygon2 Location;

		public int Ordinal;

		public bool IsActive;
	}
}
