/*
 * Builds per-layer support regions for a sliced model, working in integer polygon coordinates
 * where every configured length is multiplied by 10,000,000. The constructor derives the shift
 * distances and, when model offset is enabled, pre-buffers every model slice. MergeLayers runs one
 * task chain per layer that finds new overhang a few layers higher, removes bridge areas, and then
 * offsets the result and unions it with the fill polygon. ComputeSupportBase and MergeLayersAsync
 * instead walk from the top layer down, so each layer builds on the result of the layer above it.
 * MergeLayersAsync also rewrites the supportPoly array it is given.
 */
using LayerMerging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AntiWarpingRings;
using App.CircleGeometry;
using PolygonPaths;
using Geometry.OffsetExtensions;
using LongGeometry.Segments;
using LongGeometry;
using PathOffset;
using Printing.Plates;
using PolygonSets;
using FillRule = Clipper2Lib.FillRule;
using PolygonOps = Geometry.Polygons.PolygonExtensions;
using PolygonTools = PolygonGeometry.PolygonExtensions;

namespace SupportLayerMerging
{
    public class SupportGenerator : ILayerMerger
	{
		/// <summary>
		/// Model slices indexed from the plate upward: MergeLayers treats overhangLayer + 1 as the
		/// slice above overhangLayer.
		/// </summary>
		private readonly PolygonSet[] polySlices;

		private readonly Melvidor.Configuration.Configuration config;

		private readonly float simplifyEpsilon;

		/// <summary>
		/// Horizontal distance in scaled units, taken from the larger width of ComputeScalePair; a
		/// slice area that sticks out this far past the one below counts as a steep overhang.
		/// </summary>
		private readonly float smallerAngleShift;

		private readonly float layerShift;

		private readonly Polygon2 fillPolygon;

		private readonly AntiWarpingRingBuilder antiWarpingRingBuilder;

		private readonly bool useOffsetPyramides;

		/// <summary>
		/// Only assigned when useModelOffset is true; ComputeSupportBase returns before reading it
		/// otherwise.
		/// </summary>
		private readonly PolygonSet[] offsetModelSlices;

		private readonly float modelOffsetMinWidth;

		private readonly bool useModelOffset;

		private readonly bool usePyramids;

		public SupportGenerator(PolygonSet[] polySlices, Melvidor.Configuration.Configuration config, float scale, Polygon2 fillPolygon, AntiWarpingRingBuilder antiWarpingRingBuilder, bool useOffsetPyramides = true, bool supportFromPlate = true)
		{
			this.polySlices = polySlices;
			this.config = config;
			this.fillPolygon = fillPolygon;
			simplifyEpsilon = this.config.SimplifyPolygonSupport * 10000000f;
			CircleMath.ComputeScalePair(scale, this.config.SliceThickness, out float maxWidth, out float minWidth);
			smallerAngleShift = maxWidth * 10000000f;
			layerShift = minWidth * 10000000f;
			this.antiWarpingRingBuilder = antiWarpingRingBuilder;
			// Pyramids need both plate support and a positive angle; MergeLayersAsync skips all
			// island growing when this is false.
			usePyramids = supportFromPlate && config.SB_PyramidAngle > 0f;
			this.useOffsetPyramides = useOffsetPyramides;
			useModelOffset = this.config.SB_ModelOffsetDistance > 0f && this.config.SB_ModelOffsetMinWidth > 0f;
			if (useModelOffset)
			{
				// The horizontal gap is added to the offset, e.g. offset 0.5 and gap 0.2 give 0.7
				// × 10,000,000 = 7,000,000 units.
				float offsetModelDistance = (this.config.SB_ModelOffsetDistance + this.config.SB_HorizontalSpace) * 10000000f;
				modelOffsetMinWidth = this.config.SB_ModelOffsetMinWidth * 10000000f;
				offsetModelSlices = this.polySlices.Select((PolygonSet m) => PolygonOps.Buffer(GeometryExtensions.Smooth(m, simplifyEpsilon), offsetModelDistance, PlateShape.Miter)).ToArray();
			}
		}

		public PolygonSet[] MergeLayers(PolygonSet[] downPolySlicesOnLayer, PolygonSet[] upPolySlicesOnLayer, Action progressChanged, CancellationToken token, out PolygonSet[] unusedResult, bool supportFromPlate = false)
		{
			// With supportFromPlate, modelMask[i] keeps only the area present in every slice from
			// 0 up to i, the model column standing on the plate. Otherwise only index 0 is set,
			// and the other entries are never read.
			PolygonSet[] modelMask = new PolygonSet[polySlices.Length];
			modelMask[0] = polySlices[0];
			if (supportFromPlate)
			{
				for (int i = 1; i < polySlices.Length; i++)
				{
					modelMask[i] = PolygonOps.Intersect(modelMask[i - 1], polySlices[i], FillRule.NonZero);
				}
			}
			float distance = config.SB_HorizontalSpace - config.ShrinkageCompensation;
			PolygonOffsetter supportOffset = new PolygonOffsetter(config.SS_Enlarge, 1.5 * config.SS_Enlarge, distance);
			Task<PolygonSet>[] tasks = new Task<PolygonSet>[polySlices.Length];
			for (int i = 0; i < polySlices.Length; i++)
			{
				// Copy of the loop variable, so each task's lambdas capture their own layer.
				int layerIndex = i;
				int j = layerIndex + config.SB_VerticalSpaceTop + 1;
				// Bridge area of slice j, the slice tested for overhang. It takes the part present
				// in both the down and up slices, grows it by BR_Offset, and shrinks it by
				// BR_Offset minus 0.01. Gaps narrower than twice BR_Offset close, and the net
				// growth is 0.01. It is empty when j is past the top layer.
				PolygonSet allBridgeArea = ((j >= polySlices.Length) ? new PolygonSet(0) : PolygonOps.Buffer(PolygonOps.Buffer(PolygonOps.Intersect(downPolySlicesOnLayer[j], upPolySlicesOnLayer[j], FillRule.NonZero), config.BR_Offset * 10000000f, PlateShape.Miter), (-config.BR_Offset + 0.01) * 10000000.0, PlateShape.Miter));
				Task<PolygonSet> layerTask = Task.Factory.StartNew(() =>
				{
					token.ThrowIfCancellationRequested();
					// Overhang is measured SB_VerticalSpaceTop layers higher, leaving that many
					// empty layers between support and model; nothing is produced when overhangLayer + 1
					// would run past the last slice.
					int overhangLayer = layerIndex + config.SB_VerticalSpaceTop;
					if (overhangLayer >= polySlices.Length - 1)
					{
						return new PolygonSet(0);
					}
					// New area in the slice above that lies farther than layerShift from the
					// overhang layer, split into separate islands.
					List<PolygonSet> islands = PolygonTools.SplitIntoPolygons(GeometryExtensions.Smooth(PolygonOps.Difference(polySlices[overhangLayer + 1], PolygonOps.Buffer(polySlices[overhangLayer], layerShift, PlateShape.Miter), FillRule.NonZero), simplifyEpsilon / 10f));
					// The same difference with the wider smallerAngleShift, which leaves only the
					// steeper overhang.
					PolygonSet newOnLayerSmallerAngle = GeometryExtensions.Smooth(PolygonOps.Difference(polySlices[overhangLayer + 1], PolygonOps.Buffer(polySlices[overhangLayer], smallerAngleShift, PlateShape.Miter), FillRule.NonZero), simplifyEpsilon / 10f);
					PolygonSet candidate = PolygonTools.ToPaths(islands.Where((PolygonSet p) => PolygonOps.Union(p, newOnLayerSmallerAngle, FillRule.NonZero).Any()).SelectMany((PolygonSet p) => p));
					// Bridged regions get no support.
					candidate = PolygonOps.Difference(candidate, allBridgeArea, FillRule.NonZero);
					if (useOffsetPyramides)
					{
						float maxOverhangShift = 4f * smallerAngleShift + float.Epsilon;
						if (config.SB_MaxUnsupportedOverhangShift > 0f)
						{
							maxOverhangShift = config.SB_MaxUnsupportedOverhangShift * 10000000f;
						}
						// Cap on how many lower layers get subtracted: at most 0.5 /
						// SliceThickness layers, never more than the layers below overhangLayer, and at most
						// maxOverhangShift / smallerAngleShift - 1. With the default maxOverhangShift = 4 *
						// smallerAngleShift that gives 3 layers, e.g. slices 0.05 allow 10 by the
						// first bound, so 3 wins.
						int lowerLayerCount = (int)Math.Min(0.5f / config.SliceThickness, Math.Min(overhangLayer, maxOverhangShift / smallerAngleShift - 1f));
						PolygonSet[] grownLowerLayers = new PolygonSet[lowerLayerCount];
						// Growth widens with depth: k = 1 uses 2 × smallerAngleShift, k = 2 uses 3
						// ×, and k = 3 uses 4 ×.
						double growth = 2f * smallerAngleShift;
						for (int k = 1; k <= lowerLayerCount; k++)
						{
							// Near the plate fewer than lowerLayerCount layers exist; the remaining array
							// slots stay null.
							if (overhangLayer - k < 0)
							{
								break;
							}
							grownLowerLayers[k - 1] = PolygonOps.Buffer(polySlices[overhangLayer - k], growth, PlateShape.Miter);
							growth += smallerAngleShift;
						}
						candidate = GeometryExtensions.Smooth(PolygonOps.SymmetricDifferenceAll(candidate, grownLowerLayers), simplifyEpsilon / 10f);
					}
					// A layer reports progress once when its candidate is empty and twice
					// otherwise. It reports nothing when it returns early above.
					progressChanged();
					if (!candidate.Any())
					{
						return candidate;
					}
					if (supportFromPlate)
					{
						// Keeps support out of the model column that is connected to the plate on
						// this layer.
						candidate = PolygonOps.Difference(candidate, modelMask[layerIndex], FillRule.NonZero);
					}
					return candidate;
				}, token).ContinueWith((Task<PolygonSet> result) =>
				{
					token.ThrowIfCancellationRequested();
					PolygonSet polygons = result.Result;
					if (!polygons.Any())
					{
						return polygons;
					}
					// Model area on this layer inside the bridge area after the bridge area is
					// shrunk by the gap. It is handed to the offsetter along with the candidate.
					PolygonSet bridgeBorder = PolygonOps.Intersect(polySlices[layerIndex], PolygonOps.Buffer(allBridgeArea, (-config.SB_HorizontalSpace + config.ShrinkageCompensation * 2f) * 10000000f, PlateShape.Miter), FillRule.NonZero);
					PolygonSet support = GeometryExtensions.Smooth(PolygonOps.SmoothCorners(PolygonOps.RemoveSmallAreas(supportOffset.OffsetPolygon(polygons, bridgeBorder), 1.0), 0.01), simplifyEpsilon);
					progressChanged();
					// Every non-empty layer is merged with the fill polygon; empty layers are
					// returned without it.
					return PolygonOps.Union(support, new PolygonSet(0) { fillPolygon }, FillRule.NonZero);
				}, token);
				tasks[layerIndex] = layerTask;
			}
			Task[] tasks2 = tasks;
			Task.WaitAll(tasks2);
			// This merger produces no second result.
			unusedResult = null;
			return tasks.Select((Task<PolygonSet> b) => b.Result).ToArray();
		}

		/// <summary>
		/// Starts from the fill polygon grown by layerCount × angleStep at the top layer and
		/// shrinks it by angleStep per layer going down. With 100 layers, layer 0 keeps a net
		/// growth of one angleStep before clipping. Each layer then has the model plus the gap
		/// removed and is limited to the fill polygon minus the offset model not covered by
		/// downPolySlices. When model offset is disabled, it returns an array of nulls.
		/// </summary>
		public PolygonSet[] ComputeSupportBase(PolygonSet[] downPolySlices)
		{
			if (!useModelOffset)
			{
				return new PolygonSet[downPolySlices.Length];
			}
			float angleStep = ComputeAngleOffset(config.SB_PyramidAngle, config.SliceThickness) * 10000000f;
			PolygonSet[] supportBase = new PolygonSet[polySlices.Length];
			supportBase[supportBase.Length - 1] = PolygonOps.BufferRingWithStyle(fillPolygon, polySlices.Length * angleStep, PlateShape.Miter);
			for (int layer = polySlices.Length - 2; layer >= 0; layer--)
			{
				supportBase[layer] = PolygonOps.Buffer(supportBase[layer + 1], -angleStep, PlateShape.Miter);
				PolygonSet freeOffsetModel = GeometryExtensions.Smooth(PolygonOps.Difference(offsetModelSlices[layer], downPolySlices[layer] ?? new PolygonSet(0), FillRule.NonZero), simplifyEpsilon);
				supportBase[layer] = PolygonOps.Difference(supportBase[layer], GeometryExtensions.Smooth(PolygonOps.Buffer(polySlices[layer], (config.SB_HorizontalSpace - config.ShrinkageCompensation) * 10000000f, PlateShape.Miter), simplifyEpsilon), FillRule.NonZero);
				supportBase[layer] = PolygonOps.Intersect(supportBase[layer], PolygonOps.Difference(new PolygonSet(0) { fillPolygon }, freeOffsetModel, FillRule.NonZero), FillRule.NonZero);
				supportBase[layer] = GeometryExtensions.Smooth(supportBase[layer], simplifyEpsilon);
			}
			return supportBase;
		}

		public PolygonSet[] MergeLayersAsync(PolygonSet[] supportPoly, IReadOnlyList<PolygonSet> supportsInternalOffset, PolygonSet[] allCurrentPolysliceParts, IReadOnlyList<PolygonSet> allNextPolysliceParts, Action progressChanged, CancellationToken token)
		{
			PolygonSet platform = null;
			float supportPyramidAngleOffset = 0f;
			double minArea = 0.0;
			double offsetMinArea = 0.0;
			if (usePyramids)
			{
				platform = new PolygonSet(0) { fillPolygon };
				supportPyramidAngleOffset = ComputeAngleOffset(config.SB_PyramidAngle, config.SliceThickness);
				// Area threshold in squared scaled units. offsetMinArea is the side of a square of
				// that area, e.g. area 1 gives 10^14 and a side of 10^7.
				minArea = config.SB_PyramidArea * 10000000.0 * 10000000.0;
				offsetMinArea = Math.Sqrt(minArea);
			}
			PolygonSet[] supportLayers = new PolygonSet[polySlices.Length];
			if (polySlices.Length != 0)
			{
				// The top layer starts empty, and the loop begins one layer below it, so support
				// only propagates downward from layers that supportPoly allows.
				supportLayers[polySlices.Length - 1] = new PolygonSet(0);
			}
			PolygonSet current = new PolygonSet(0);
			for (int layer = polySlices.Length - 2; layer >= 0; layer--)
			{
				// Each layer inherits the support of the layer above and is then clipped to its
				// own supportPoly entry.
				supportLayers[layer] = supportLayers[layer + 1];
				if (useModelOffset)
				{
					// Computed from the inherited shape before current is added. The width is
					// passed unscaled, divided back by 10,000,000.
					PolygonSet withoutNarrowParts = PolygonTools.OffsetAndSimplify(supportLayers[layer], modelOffsetMinWidth / 10000000f, simplifyEpsilon);
					supportLayers[layer] = PolygonOps.Union(supportLayers[layer], PolygonOps.Intersect(allCurrentPolysliceParts[layer], current, FillRule.NonZero), FillRule.NonZero);
					supportLayers[layer] = PolygonOps.Intersect(supportLayers[layer], withoutNarrowParts, FillRule.NonZero);
				}
				supportLayers[layer] = PolygonOps.Intersect(supportLayers[layer], supportPoly[layer], FillRule.NonZero);
				if (usePyramids)
				{
					List<PolygonSet> supportIslands = PolygonTools.SplitIntoPolygons(supportPoly[layer] ?? new PolygonSet(0));
					List<SmallAreaResult<bool, PolygonSet>> supportIslandResults = supportIslands.Select((PolygonSet cps) =>
					{
						bool isSmallArea = PolygonTools.Area(cps) < minArea;
						// Small support islands are grown by offsetMinArea with square corners and
						// joined with the platform. They only feed current below.
						return new SmallAreaResult<bool, PolygonSet>(isSmallArea, isSmallArea ? PolygonOps.Union(GeometryExtensions.Smooth(PolygonOps.Buffer(cps, offsetMinArea, PlateShape.Square), simplifyEpsilon), platform, FillRule.NonZero) : cps);
					}).ToList();
					List<PolygonSet> inheritedIslands = PolygonTools.SplitIntoPolygons(supportLayers[layer]);
					List<SmallAreaResult<bool, PolygonSet>> inheritedIslandResults = inheritedIslands.Select((PolygonSet cps) =>
					{
						bool isSmallArea = PolygonTools.Area(cps) < minArea;
						// Inherited small islands grow by one layer's pyramid shift instead, and
						// large islands pass through unchanged.
						return new SmallAreaResult<bool, PolygonSet>(isSmallArea, isSmallArea ? PolygonOps.Union(GeometryExtensions.Smooth(PolygonOps.Buffer(cps, supportPyramidAngleOffset * 10000000f, PlateShape.Square), simplifyEpsilon), platform, FillRule.NonZero) : cps);
					}).ToList();
					supportLayers[layer] = GeometryExtensions.Smooth(PolygonTools.ToPaths(inheritedIslandResults.SelectMany((SmallAreaResult<bool, PolygonSet> s) => s.Polygons)), simplifyEpsilon);
					if (useModelOffset && layer > 0)
					{
						// current carries the overlap of the small-island results minus the
						// internal offset down to the next layer, where it is added inside
						// allCurrentPolysliceParts. It is skipped at layer 0 because no lower
						// layer reads it.
						current = GeometryExtensions.Smooth(PolygonOps.Difference(GeometryExtensions.Smooth(PolygonOps.Intersect(GeometryExtensions.Smooth(PolygonOps.Intersect(current, PolygonTools.ToPaths(supportIslandResults.Where((SmallAreaResult<bool, PolygonSet> s) => s.IsSmallArea).SelectMany((SmallAreaResult<bool, PolygonSet> s) => s.Polygons)), FillRule.NonZero), simplifyEpsilon), PolygonTools.ToPaths(inheritedIslandResults.Where((SmallAreaResult<bool, PolygonSet> s) => s.IsSmallArea).SelectMany((SmallAreaResult<bool, PolygonSet> s) => s.Polygons)), FillRule.NonZero), simplifyEpsilon), supportsInternalOffset[layer], FillRule.NonZero), simplifyEpsilon);
					}
				}
				progressChanged();
				supportLayers[layer] = GeometryExtensions.Smooth(PolygonOps.Difference(supportLayers[layer], supportsInternalOffset[layer], FillRule.NonZero), simplifyEpsilon);
				progressChanged();
				supportLayers[layer] = PolygonOps.RemoveSmallAreas(PolygonOps.SmoothCorners(supportLayers[layer], config.SB_MinWidth), config.SB_MinArea * 10000000.0 * 10000000.0);
				supportLayers[layer] = RoundSharpCorners(supportLayers[layer], 4.1887902047863905);
				if (supportLayers[layer] != null)
				{
					supportLayers[layer] = PolygonOps.Difference(supportLayers[layer], supportsInternalOffset[layer], FillRule.NonZero);
				}
				if (supportPoly[layer] != null)
				{
					// Writes back into the caller's array, so supportPoly loses the internal
					// offset area for every processed layer.
					supportPoly[layer] = PolygonOps.Difference(supportPoly[layer], supportsInternalOffset[layer], FillRule.NonZero);
				}
			}
			return supportLayers;
		}

		/// <summary>
		/// Returns the horizontal shift per layer for a slope, sliceThickness / tan(angle + 0.01°),
		/// with the angle clamped to 0–90. For 60° and 0.05 this is about 0.0289. The 0.01 keeps an
		/// angle of 0 finite, at about 5730 × thickness.
		/// </summary>
		protected float ComputeAngleOffset(float pyramidAngle, float sliceThickness)
		{
			float num = pyramidAngle + 0.01f;
			if (num < 0f)
			{
				num = 0f;
			}
			if (num > 90f)
			{
				num = 90f;
			}
			double d = num * Math.PI / 180.0;
			return (float)(1.0 / Math.Tan(d) * sliceThickness);
		}

		/// <summary>
		/// Edits the polygons in place and returns the same set. Each corner whose angle exceeds
		/// minAngle is replaced by two points, one on each adjacent edge. The increment after
		/// Insert skips the point just added.
		/// </summary>
		private PolygonSet RoundSharpCorners(PolygonSet p, double minAngle = 4.1887902047863905)
		{
			float halfEnlarge = config.SS_Enlarge / 2f * 10000000f;
			foreach (Polygon2 item in p)
			{
				for (int i = 0; i < item.Count; i++)
				{
					double cornerAngle = PolygonTools.CornerAngle(item, i);
					if (cornerAngle <= minAngle)
					{
						continue;
					}
					LongPair a = item[(item.Count + i - 1) % item.Count];
					LongPair b = item[i];
					LongPair c = item[(i + 1) % item.Count];
					Segment previousEdge = new Segment(a, b);
					Segment nextEdge = new Segment(b, c);
					double length = previousEdge.Length();
					double halfNextEdge = nextEdge.Length() / 2.0;
					// The cut distance grows as the corner sharpens. With SS_Enlarge 0.2,
					// halfEnlarge is 1,000,000, and an angle of π gives 500,000. The cut is capped
					// at half of each adjacent edge.
					double cutBack = halfEnlarge / (Math.Sin(cornerAngle / 2.0) * 2.0);
					cutBack = Math.Min(cutBack, Math.Min(length / 2.0, halfNextEdge));
					previousEdge.SetLength(length - cutBack);
					nextEdge.SetLength(cutBack);
					// The end of the shortened next edge replaces the corner, and the end of the
					// shortened previous edge is inserted before it.
					item[i] = nextEdge.EndPoint;
					item.Insert(i, previousEdge.EndPoint);
					i++;
				}
			}
			return p;
		}
	}
}
