/*
 * Builds support geometry for a stack of sliced layers and returns it as body, interface and
 * bottom layers. Each pass fills an array indexed by layer, where index i+1 is treated as the
 * layer just above i. The first passes find areas of the next layer up that the current layer
 * cannot carry and push those areas down toward layer 0, growing small islands as they go. Later
 * passes take the interface, bottom and anti-warping ring regions from that result, so they depend
 * on the arrays already being filled. Before the body layers are returned, ConnectPolygons cuts
 * strips between the contours of each polygon that has holes.
 */
using LongGeometry;
using System;
using System.Linq;
using System.Collections.Generic;
using LegacyClipping;
using Flattening;
using ListComparison;
using FillKind;
using SupportCore;
using Layers;
using Slicing;
using Printing;
using Jobs;

namespace SupportGeneration
{
	public partial class SupportGenerator : SupportGeneratorBase
	{
		/// <summary>
		/// Keeps the platform outline passed in as c in BaseLayer. Later passes clip enlarged
		/// support regions against it so that nothing grows past the platform.
		/// </summary>
		public SupportGenerator(Melvidor.Classic.Configuration.Configuration a, Melvidor.Classic.Configuration.PrintSettings b, List<LongPair> c, SupportJobContext d) : base(a, b, d)
		{
			BaseLayer = c;
		}

		/// <summary>
		/// Only b is read: one slice per layer, from the lowest index upward. The out lists are
		/// filled in this order: d gets the support under interface areas, c gets the interface
		/// layers, and e gets the bottom layers. The returned list holds the full support of each
		/// layer with islands connected.
		/// </summary>
		public override List<LayerHeightSource> GenerateSupports(List<Layer> a, IList<LayerHeightSource> b, out List<PrintLayer> c, out List<PrintLayer> d, out List<PrintLayer> e)
		{
			// The progress counter is shared by every parallel pass below, including
			// CreateSupportLayers, and each pass adds one step for each layer it finishes.
			int totalIterations = 11 * b.Count;

			double simplifyDist = 10000;
			double simplifyDistEnd = 1000000;
			// Config lengths are multiplied by 1e7 to get integer coordinates, so an area needs
			// the factor squared. For example, a setting of 2 becomes 2e14 square units.
			double minArea = SupportConfig.SB_MinimalSupportArea * 1e7f * 1e7f;
			double supportPyramidAngleOffset = coeffForOffset(SupportConfig.SB_SupportPyramidAngle, SupportConfig.SliceThickness);
			// The platform is a one-contour polygon set, so it can be used directly as the clip
			// operand in the Intersect calls.
			List<List<LongPair>> platform = new List<List<LongPair>>();
			platform.Add(BaseLayer);
			Progress = new ProgressCounter
			{
				InterationNumber = 0,
				IterationCounter = 0,
				nextScreenValue = 0,
				totalCount = totalIterations,
				iterationSend = StringLookup.StringTable.GetString(29260)
			};
			// All the per-layer arrays below line up by index with b. The three empty arrays stay
			// empty when support is disabled, which lets the anti-warping and output code run in
			// that case too.
			List<List<LongPair>>[] model = b.Select((LayerHeightSource sl) => sl.GetPolygons()).ToArray();
			List<List<LongPair>>[] supportInterfaceArray = b.Select((LayerHeightSource sl) => new List<List<LongPair>>()).ToArray();
			List<List<LongPair>>[] supportBottomArray = b.Select((LayerHeightSource sl) => new List<List<LongPair>>()).ToArray();
			List<List<LongPair>>[] supportAll = b.Select((LayerHeightSource sl) => new List<List<LongPair>>()).ToArray();
			// This is the model of each layer grown by the horizontal spacing. It is subtracted
			// from the support and interface regions later, so they keep that gap from the part.
			List<List<LongPair>>[] modelOffsetSupportSpace = ParallelHelper.AsParallelQuery(model, true).Select((List<List<LongPair>> sl) =>
			{
				List<List<LongPair>> result = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(sl, SupportConfig.SB_HorizontalSpace * 1e7f, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false);
				ProgressReporter.Increment(Progress, 1);
				return result;
			}).ToArray();
			// When support is disabled, supportAll, supportInterfaceArray and supportBottomArray
			// stay empty per layer. Only the anti-warping ring can then add geometry.
			if (SupportConfig.EnableSupport)
			{
				// Each layer is grown by the self-support offset. Anything in the layer above that
				// falls inside this grown outline is treated as carried by the current layer.
				List<List<LongPair>>[] modelOffsetForSupportAngle = ParallelHelper.AsParallelQuery(model, true).Select((List<List<LongPair>> sl) =>
				{
					List<List<LongPair>> result = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(sl, SupportAngleOffset * 1e7f, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false);
					ProgressReporter.Increment(Progress, 1);
					return result;
				}).ToArray();
				// The overhang for layer i is the part of layer i+1 outside layer i's grown
				// outline. The top layer has nothing above it, so it gets an empty set.
				List<List<LongPair>>[] newOverhangs = ParallelHelper.AsParallelQuery(model, true).Select((List<List<LongPair>> m, int i) =>
				{
					List<List<LongPair>> result;
					if (i < modelOffsetForSupportAngle.Length - 1)
					{
						result = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(model[i + 1], modelOffsetForSupportAngle[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					}
					else
					{
						result = new List<List<LongPair>>(0);
					}
					ProgressReporter.Increment(Progress, 1);
					return result;
				}).ToArray();
				// Each overhang is enlarged by SS_Enlarge and clipped to the platform. This gives
				// the raw support needed directly under it on layer i.
				List<List<LongPair>>[] supportNewOnLayerEnlarge = ParallelHelper.AsParallelQuery(newOverhangs, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> result = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(sl, SupportConfig.SS_Enlarge * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, SupportConfig.SL_ContourOffset, false);
					ProgressReporter.Increment(Progress, 1);
					return result;
				}).ToArray();
				// This pass runs sequentially from the second-highest layer down, because each
				// layer unions in the finished result of the layer above it. That is how support
				// reaches from an overhang down to layer 0.
				supportAll = supportNewOnLayerEnlarge.ToArray();
				for (int i = supportAll.Length - 2; i >= 0; i += -1)
				{
					List<List<LongPair>> cp = supportAll[i];
					cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(cp, supportAll[i + 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					// Growing and then shrinking by the same SB_ContourOffset closes gaps and
					// notches narrower than about twice that offset, while the outer outline stays
					// roughly where it was.
					cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(cp, SupportConfig.SB_ContourOffset * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false), -SupportConfig.SB_ContourOffset * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false);
					// The merged region is split into separate polygons with holes so that each
					// island's area can be checked on its own.
					ParallelQuery<NestedListFlattener> gs = ParallelHelper.AsParallelQuery(ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(cp)), true);
					cp = gs.Select((NestedListFlattener zp) =>
					{
						List<List<LongPair>> poly = zp.Flatten();
						// Islands smaller than minArea are grown by the pyramid offset and clipped
						// to the platform. Because the next layer down unions this grown result, a
						// small island widens layer by layer until it reaches minArea.
						if (ListComparers.Area(poly) < minArea)
						{
							poly = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(poly, supportPyramidAngleOffset * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, SupportConfig.SL_ContourOffset, false);
						}
						return poly;
					}).SelectMany((List<List<LongPair>> cps) => cps).ToList();
					// Removing the spacing-grown model stops support from growing into or against
					// the part on this layer.
					cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(cp, modelOffsetSupportSpace[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					supportAll[i] = cp;
					ProgressReporter.Increment(Progress, 1);
				}
				// For each layer, the result is the support not covered by the layer above's
				// support grown by 1.5e6 units, which leaves the tops of support columns. The top
				// layer has nothing above it, so its whole support counts.
				supportNewOnLayerEnlarge = ParallelHelper.AsParallelQuery(supportAll, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> above = (i < supportAll.Length - 1) ? PolygonOps.IntersectionHelper.Offset(supportAll[i + 1], 1.5 * 1000000.0, simplifyDist) : new List<List<LongPair>>();
					return PolygonOperations.PolygonExtensions.Difference(sl, above, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
				}).ToArray();
				// Each layer's interface is the union of the column tops on this layer and the
				// next SS_Quantity-1 layers above it. The highest layer index is skipped as a
				// source. For example, with SS_Quantity 3 and i 5, the tops of layers 5, 6 and 7
				// are merged.
				supportInterfaceArray = ParallelHelper.AsParallelQuery(supportNewOnLayerEnlarge, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> interfaceLayer = new List<List<LongPair>>();
					for (int j = 0; j < SupportConfig.SS_Quantity; j++)
					{
						if (i + j < supportNewOnLayerEnlarge.Length - 1)
						{
							interfaceLayer = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(interfaceLayer, supportNewOnLayerEnlarge[i + j], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
						}
					}
					ProgressReporter.Increment(Progress, 1);
					return interfaceLayer;
				}).ToArray();
				// The bottom of layer i is the support that sits over the model of layer i-1,
				// excluding interface. It is grown by SBT_FloodOffset and then cut back to the
				// layer's support, so it never goes beyond supportAll[i].
				supportBottomArray = ParallelHelper.AsParallelQuery(supportAll, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> bottom;
					// Layer 0 has no layer below it, so its bottom set is empty.
					if (i > 0)
					{
						bottom = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(sl, model[i - 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false), supportInterfaceArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false), SupportConfig.SBT_FloodOffset * 1e7f, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false), sl, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					}
					else
					{
						bottom = new List<List<LongPair>>();
					}
					ProgressReporter.Increment(Progress, 1);
					return bottom;
				}).ToArray();
				// The interface is grown by SS_Offset, but only inside this layer's support and
				// the platform. It is then merged with the original, so it can only get larger.
				supportInterfaceArray = ParallelHelper.AsParallelQuery(supportInterfaceArray, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> grown = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(sl, SupportConfig.SS_Offset * 1e7f, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false), supportAll[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, SupportConfig.SL_ContourOffset, false);
					grown = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(sl, grown, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					ProgressReporter.Increment(Progress, 1);
					return grown;
				}).ToArray();
				// This pass runs after the growth step so that the growth cannot push the
				// interface back into the spacing around the model.
				supportInterfaceArray = ParallelHelper.AsParallelQuery(supportInterfaceArray, true).Select((List<List<LongPair>> sl, int i) =>
				{
					List<List<LongPair>> result = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(sl, modelOffsetSupportSpace[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					ProgressReporter.Increment(Progress, 1);
					return result;
				}).ToArray();
			}
			// The ring passes run whether or not support is enabled. They change the interface
			// arrays and then fold them into supportAll.
			if (SupportConfig.SS_AntiWarpingRing_Layers > 0)
			{
				double ringOffset = SupportConfig.SS_AntiWarpingRing_Offset * 1e7f;
				double ringWidth = SupportConfig.SS_AntiWarpingRing_Width * 1e7f;
				int ringLayers = SupportConfig.SS_AntiWarpingRing_Layers;
				// The loop starts at the lower of the last ring layer and the top layer, so a ring
				// setting higher than the model's layer count cannot index past the arrays. Each
				// ring is the band between the model grown by ringOffset and that outline grown by
				// a further ringWidth, clipped to the platform.
				for (int i = Math.Min(ringLayers - 1, model.Length - 1); i >= 0; i += -1)
				{
					List<List<LongPair>> ringInner = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(model[i], ringOffset, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false);
					List<List<LongPair>> cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(ringInner, ringWidth, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false), ringInner, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, SupportConfig.SL_ContourOffset, false);
					supportInterfaceArray[i] = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(supportInterfaceArray[i], cp, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
				}
				// This second pass also runs downward, so the ring and interface of layer i+1 flow
				// into layer i before layer i is passed on to layer i-1.
				int topIndex = Math.Min(ringLayers - 2, model.Length - 2);
				for (int i = topIndex; i >= 0; i += -1)
				{
					List<List<LongPair>> cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(supportInterfaceArray[i + 1], modelOffsetSupportSpace[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					supportInterfaceArray[i] = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(supportInterfaceArray[i], cp, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
					// Growing and then shrinking by SS_Offset closes small gaps between the
					// carried-down geometry and the layer's own interface.
					supportInterfaceArray[i] = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOps.IntersectionHelper.Offset(supportInterfaceArray[i], SupportConfig.SS_Offset * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false), -SupportConfig.SS_Offset * 1e7f, simplifyDist), simplifyDist, SupportConfig.SL_ContourOffset, false);
					// Removing the model grown by ringOffset keeps the ring's inner gap clear on
					// every layer that this pass changes.
					List<List<LongPair>> tum = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(model[i], ringOffset, JoinKind.JoinKind.Miter), simplifyDist, SupportConfig.SL_ContourOffset, false);
					supportInterfaceArray[i] = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(supportInterfaceArray[i], tum, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false);
				}
				// The interface is merged into the support body so that the ring regions also show
				// up in the final body layers.
				supportAll = ParallelHelper.AsParallelQuery(supportAll, true).Select((List<List<LongPair>> s, int i) => ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Union(s, supportInterfaceArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, SupportConfig.SL_ContourOffset, false)).ToArray();
			}
			// The interface arrays passed here are the final ones, after the ring passes.
			d = CreateSupportLayers(b, supportAll, supportInterfaceArray, Progress);
			// The output layers use the larger end tolerance simplifyDistEnd. The returned body
			// layers use simplifyDist for both tolerances.
			c = supportInterfaceArray.Select((List<List<LongPair>> cp, int i) =>
			{
				PrintLayer layer = new PrintLayer(b[i].Z, SupportConfig, JobContext);
				layer.SetPolygons(ContourOffsetter.PolygonOffsetter.Simplify(cp, simplifyDist, simplifyDistEnd, false));
				return layer;
			}).ToList();
			e = supportBottomArray.Select((List<List<LongPair>> cp, int i) =>
			{
				PrintLayer layer = new PrintLayer(b[i].Z, SupportConfig, JobContext);
				layer.SetPolygons(ContourOffsetter.PolygonOffsetter.Simplify(cp, simplifyDist, simplifyDistEnd, false));
				return layer;
			}).ToList();
			return ParallelHelper.AsParallelQuery(supportAll, true).Select(delegate (List<List<LongPair>> cp, int i)
			{
				// The body with its islands connected is merged with this layer's interface and
				// bottom, so the returned layer covers all three parts.
				cp = PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(ConnectPolygons(cp), supportInterfaceArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), supportBottomArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd);
				LayerHeightSource layer = new LayerHeightSource(SupportConfig);
				layer.SetPolygons(ContourOffsetter.PolygonOffsetter.Simplify(cp, simplifyDist, simplifyDist, false));
				return layer;
			}).ToList();
		}

		/// <summary>
		/// Builds a strip around the open segment a–b with round joins. The offset is half of
		/// SB_ContourOffset in scaled units, so the strip is about SB_ContourOffset wide in total.
		/// </summary>
		private List<List<LongPair>> CreateConnector(LongPair a, LongPair b)
		{
			List<List<LongPair>> poly = new List<List<LongPair>>(1);
			poly.Add(new List<LongPair>(2) { a, b });
			List<List<LongPair>> outResult = new List<List<LongPair>>();
			Offsetting.ContourOffsetter clipperOffset = new Offsetting.ContourOffsetter(20000000.0, 2500000.0);
			clipperOffset.AddPaths(poly, JoinKind.JoinKind.Round, OffsetOptions.OffsetQuality.OpenSquare);
			clipperOffset.Execute(ref outResult, SupportConfig.SB_ContourOffset * 0.5 * 10000000.0);
			return outResult;
		}

		/// <summary>
		/// Returns the smallest squared distance between the two contours. Each vertex of a is
		/// checked against the nearest point on b, and then each vertex of b against a, so the
		/// closest pair is found even when it lies on an edge rather than at a vertex. If either
		/// contour is empty, double.MaxValue and default points come back.
		/// </summary>
		private double GetClosestPoints(List<LongPair> a, List<LongPair> b, out LongPair outA, out LongPair outB)
		{
			double nearestDist = double.MaxValue;
			outA = default(LongPair);
			outB = default(LongPair);
			for (int i = 0; i < a.Count; i++)
			{
				LongPair nearest = ListComparers.NearestPointOnPolygon(b, a[i]);
				double dist = ListComparers.SquaredDistance(nearest, a[i]);
				if (dist < nearestDist)
				{
					nearestDist = dist;
					outB = nearest;
					outA = a[i];
				}
			}
			// A point from this pass replaces the first pass's result only when it is strictly
			// closer, so on a tie the pair from a's vertices is kept.
			for (int j = 0; j < b.Count; j++)
			{
				LongPair nearest = ListComparers.NearestPointOnPolygon(a, b[j]);
				double dist = ListComparers.SquaredDistance(nearest, b[j]);
				if (dist < nearestDist)
				{
					nearestDist = dist;
					outA = nearest;
					outB = b[j];
				}
			}
			return nearestDist;
		}

		/// <summary>
		/// Lazily yields every unordered pair of contours once, along with the closest points
		/// between them and their squared distance. For example, 4 contours give 6 pairs.
		/// </summary>
		private IEnumerable<Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>> GetPolygonPairs(List<List<LongPair>> polygons)
		{
			for (int i = 0; i < polygons.Count; i++)
			{
				for (int j = i + 1; j < polygons.Count; j++)
				{
					double num = GetClosestPoints(polygons[i], polygons[j], out LongPair outA, out LongPair outB);
					yield return new Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>(polygons[i], polygons[j], outA, outB, num);
				}
			}
		}

		/// <summary>
		/// Links the contours of one polygon with holes in the way a minimum spanning tree would.
		/// It starts from the closest pair and then keeps taking the nearest remaining pair that
		/// joins a contour already reached to one that is not.
		/// </summary>
		private List<List<LongPair>> ConnectIslands(NestedListFlattener a)
		{
			List<List<LongPair>> contours = a.Flatten();
			// A polygon without holes has a single contour, so there is nothing to link and it is
			// returned as it is.
			if (contours.Count <= 1)
			{
				return contours;
			}
			// Pairs are built from simplified copies. This keeps the point-to-edge search in
			// GetClosestPoints smaller, because that search is quadratic in the vertex counts.
			List<List<LongPair>> simplified = ContourOffsetter.PolygonOffsetter.Simplify(contours, 500000.0, 500000.0, false);
			List<List<LongPair>> connected = new List<List<LongPair>>();
			List<List<LongPair>> unconnected = new List<List<LongPair>>(simplified);
			List<List<LongPair>> connectors = new List<List<LongPair>>();
			List<Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>> sortedPairs = (from p in GetPolygonPairs(simplified)
														 orderby p.Item5
														 select p).ToList();
			// The shortest pair seeds the connected set. Both of its contours are removed from
			// unconnected by reference.
			connected.Add(sortedPairs[0].Item1);
			connected.Add(sortedPairs[0].Item2);
			unconnected.Remove(sortedPairs[0].Item1);
			unconnected.Remove(sortedPairs[0].Item2);
			connectors.AddRange(CreateConnector(sortedPairs[0].Item3, sortedPairs[0].Item4));
			while (Enumerable.Any(unconnected))
			{
				foreach (Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double> pair in sortedPairs)
				{
					// Contains and Remove compare list references, so contours are tracked by
					// identity, not by their points. Because every pair is in sortedPairs, each round
					// finds a joinable pair and the while loop ends.
					if (connected.Contains(pair.Item1) && !connected.Contains(pair.Item2))
					{
						connected.Add(pair.Item2);
						unconnected.Remove(pair.Item2);
						connectors.AddRange(CreateConnector(pair.Item3, pair.Item4));
						break;
					}
					if (connected.Contains(pair.Item2) && !connected.Contains(pair.Item1))
					{
						connected.Add(pair.Item1);
						unconnected.Remove(pair.Item1);
						connectors.AddRange(CreateConnector(pair.Item3, pair.Item4));
						break;
					}
				}
			}
			// The connector strips are subtracted from the unsimplified contours and not added to
			// them. The result is simplified with the same 500000-unit tolerance used above.
			return ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(contours, connectors, ClipFillType.EvenOdd, ClipFillType.EvenOdd), 500000.0, 500000.0, false);
		}

		/// <summary>
		/// Runs ConnectIslands on each polygon with holes in the region and returns all the results
		/// as one flat list.
		/// </summary>
		private List<List<LongPair>> ConnectPolygons(List<List<LongPair>> a)
		{
			List<List<LongPair>> list = new List<List<LongPair>>();
			// Null or single-contour input is returned as the same reference, not as a copy.
			if (a == null || a.Count < 2)
			{
				return a;
			}
			// Union into a tree first so that each hole is grouped with its own outer contour
			// before linking.
			foreach (NestedListFlattener item in ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(a)))
			{
				list.AddRange(ConnectIslands(item));
			}
			return list;
		}

		/// <summary>
		/// Builds the layers of support that sit directly under the next layer's interface but are
		/// not interface themselves. It uses the base class's SimplifyDistance rather than the
		/// local tolerances.
		/// </summary>
		private List<PrintLayer> CreateSupportLayers(IList<LayerHeightSource> slices, List<List<LongPair>>[] supportAll, List<List<LongPair>>[] supportAA, ProgressCounter progressCounter)
		{
			return ParallelHelper.AsParallelQuery(supportAll, false).Select(delegate (List<List<LongPair>> s, int i)
			{
				List<List<LongPair>> cp = s;
				// The top layer has no layer above it, so it keeps its full support region
				// unchanged.
				if (i + 1 < supportAA.Length)
				{
					cp = ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Difference(ContourOffsetter.PolygonOffsetter.Simplify(PolygonOperations.PolygonExtensions.Intersect(cp, supportAA[i + 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SimplifyDistance, SupportConfig.SL_ContourOffset, false), supportAA[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), SimplifyDistance, SupportConfig.SL_ContourOffset, false);
				}
				ProgressReporter.Increment(progressCounter, 1);
				PrintLayer layer = new PrintLayer(slices[i].Z, SupportConfig, JobContext);
				layer.SetPolygons(cp);
				return layer;
			}).ToList();
		}
	}
}
