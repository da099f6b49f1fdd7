/*
 * Builds a two-ring waste tower outline and emits it for each layer as 3D path segments. The
 * constructor places the tower and throws if placement fails. It then builds a 13-vertex outline,
 * rounds its corners and shifts it, and insets a second ring by the line spacing.
 * EnumerateTowerSegments prints ring 0 and ring 1 per extruder, and PlanningState flags record
 * which ring was already printed.
 */
namespace WasteTowerPatterns
{
	using System.Collections.Generic;
	using System.Linq;
	using App.Slicing.Session;
	using PolygonPaths;
	using Geometry.Fillets;
	using LongGeometry;
	using PolygonGeometry;
	using Printing.Plates;
	using PolygonSets;
	using WasteTowerPlanning;

	public class WasteTowerPattern : WasteTowerGenerator
	{
		private Polygon2 triangle0;

		private Polygon2[] toSet;

		public WasteTowerPattern(ICollection<PolygonSet> zeroPointContourPoints, ICollection<PolygonSet> zeroPointContourPatch, ISlicingSession session)
			: base(session)
		{
			if (!this.TryPlaceTower(zeroPointContourPoints, zeroPointContourPatch))
			{
				throw new TowerPlacementException();
			}
			this.CalculateTriangleCoordinates();
			this.SetOutterBorderDependentOnExtruders();
		}

		private void CalculateTriangleCoordinates()
		{
			// The outline is symmetric about both axes, spans length by value, and pinches to half
			// height at the center; with OffsetX 6, the x vertices fall at ±1e7, ±2e7 and ±3e7.
			double length = this.OffsetX * 10000000.0;
			double value = this.OffsetY * 10000000.0;
			this.triangle0 = new Polygon2(0)
			{
			   new LongPair(0d, value / 4),
			   new LongPair(-length / 6, value / 4),
			   new LongPair(-length / 3, value / 2),
			   new LongPair(-length / 2, value / 2),
			   new LongPair(-length / 2, -value / 2),
			   new LongPair(-length / 3, -value / 2),
			   new LongPair(-length / 6, -value / 4),
			   new LongPair(length / 6, -value / 4),
			   new LongPair(length / 3, -value / 2),
			   new LongPair(length / 2, -value / 2),
			   new LongPair(length / 2, value / 2),
			   new LongPair(length / 3, value / 2),
			   new LongPair(length / 6, value / 4)
			};
		}

		private void SetOutterBorderDependentOnExtruders()
		{
			this.triangle0 = FilletHelper.RoundCorners(this.triangle0, 3f);
			// The shift comes after rounding, so the fillet is applied to the shape centered on
			// the origin.
			this.triangle0 = PolygonExtensions.ToPath(from z in this.triangle0
							  select this.OffsetPoint(z));
			double scaledLineSpacing = this.LineSpacing * 10000000.0;
			// The inner ring is the outline buffered inward by the scaled line spacing with miter
			// joins, taking only the first result, then reordered to start near the outer ring's
			// first vertex.
			this.toSet = new Polygon2[]
			{
				this.triangle0,
				this.AlignStart(global::Geometry.Polygons.PolygonExtensions.BufferRingWithStyle(this.triangle0, -scaledLineSpacing, PlateShape.Miter)[0], this.triangle0)
			};
		}

		private Polygon2 AlignStart(Polygon2 polygon, Polygon2 reference)
		{
			// Rotates the vertex order without changing the shape: startIndex 3 of 5 vertices
			// gives the order 3,4,0,1,2.
			int startIndex = PolygonExtensions.NearestVertexIndex(polygon, reference[0]);
			return PolygonExtensions.ToPath(polygon.Skip(startIndex).Concat(polygon.Take(startIndex)));
		}

		public override IEnumerable<PathSegment> EnumerateTowerSegments(float z, int firstLayerResolution, int? extruderNumber, PlanningState state)
		{
			// A given extruder prints only its own ring, which must be index 0 or 1, and marks it
			// done; with no extruder, each ring not yet marked is printed.
			if (extruderNumber.HasValue)
			{
				foreach (PathSegment segment in PolygonExtensions.ToSegments3D(this.toSet[extruderNumber.Value], z))
				{
					yield return segment;
				}
				if (extruderNumber == 0)
				{
					state.firstExtruderDone = true;
				}
				else
				{
					state.otherExtruderDone = true;
				}
				yield break;
			}
			if (!state.firstExtruderDone)
			{
				foreach (PathSegment segment in PolygonExtensions.ToSegments3D(this.toSet[0], z))
				{
					yield return segment;
				}
			}
			if (!state.otherExtruderDone)
			{
				foreach (PathSegment segment in PolygonExtensions.ToSegments3D(this.toSet[1], z))
				{
					yield return segment;
				}
			}
		}

		public override float ComputeScale(Melvidor.Configuration.Configuration printerConfiguration)
		{
			// Each ring's perimeter is divided by 10000000 and then by speed/60, using the model
			// speed for the outer ring and the support speed for the inner one; a scaled perimeter
			// of 60 at speed 1200 gives 3.
			double outerTime = (double)PolygonExtensions.OpenPerimeter(this.toSet[0]) / 10000000.0 / (printerConfiguration.ES_WasteTowerSpeedModel / 60.0);
			double innerPerimeter = (double)PolygonExtensions.OpenPerimeter(this.toSet[1]) / 10000000.0;
			return (float)(outerTime + innerPerimeter / (printerConfiguration.ES_WasteTowerSpeedSupport / 60.0));
		}

		private LongPair OffsetPoint(LongPair t)
		{
			return new LongPair(t.First + this.Zoom * 10000000.0, t.Second + this.Rotation * 10000000.0);
		}
	}
}
