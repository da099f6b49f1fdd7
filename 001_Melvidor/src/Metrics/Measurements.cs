/*
 * Holds optional min and max counts, thickness, opacity, samples and a revision.
 */
namespace Metrics
{
	public class Measurements
	{
		public int? MinCount;

		public int? MaxCount;

		public float Thickness;

		public float Opacity;

		public Nesting.Parts.Polygon2[] Samples;

		public int Revision;
	}
}
