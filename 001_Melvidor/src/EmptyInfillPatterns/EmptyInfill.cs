/*
 * Infill pattern that lays down nothing: even and odd layers both return an empty set.
 */
using PolygonSets;
using Infill.Base;

namespace EmptyInfillPatterns
{
	class EmptyInfill : InfillPatternBase
	{
		public override PolygonSet CreateEvenPaths()
		{
			return new PolygonSet();
		}
		public override PolygonSet CreateOddPaths()
		{
			return new PolygonSet();
		}
	}
}
