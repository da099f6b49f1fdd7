/*
 * Splits each layer's regions into bottom skin, top skin, walls, infill and optional thin vase
 * parts, all as integer polygon sets. Slice runs one parallel task per layer, and each task runs
 * the same fixed chain on that layer's regions: CalculateBridges, ThreadWalls, ThreadInfill, then
 * ProcessVase. Each step reads the polygons the previous step wrote, so the order cannot change.
 * Config distances are multiplied by 10000000 to match the integer coordinates the offset and
 * clipping calls work in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melvidor.Configuration;
using PolygonSets;
using IntPoint = LongGeometry.LongPair;
using ChainJoinMode = FillKind.ClipFillType;
using ClipJoinType = JoinKind.JoinKind;
using JobContext = Context.JobContext;

namespace SlicePreparation
{
	public class LayerSlicer
	{

		private Configuration config;
		private PrintSettings settings;
		private Layer[] layers;

		/// <summary>
		/// Simplification tolerance, already scaled by 10000000 in the constructor, unlike
		/// SLContourOffset which is passed to Simplify unscaled.
		/// </summary>
		private readonly double SimplifyModel;
		private readonly double SLContourOffset;

		/// <summary>
		/// Receives one increment per call; the callback is only invoked under lockObj, so it need
		/// not be thread-safe itself.
		/// </summary>
		private readonly Action<int> progressUpdate;

		private object lockObj = new object();

		public LayerSlicer(JobContext bundle, Layer[] layers, Action<int> progressUpdate)
		{
			this.config = bundle.Configuration;
			this.settings = bundle.Settings;
			this.layers = layers;
			this.SimplifyModel = config.SimplifyPolygonModel * 10000000f;
			this.SLContourOffset = (double) config.SL_ContourOffset;
			this.progressUpdate = progressUpdate;

		}

		public void Slice()
		{
			// Each task touches only layers[index], so layers never share polygon state, and
			// ProgressUpdate fires three times per layer, giving 3 × layers.Length increments in
			// total.
			System.Threading.Tasks.Parallel.For(0, layers.Length, index =>
			{
				ProgressUpdate();
				CalculateBridges(index);
				ThreadWalls(index);
				// With 100% density the leftover interior is merged into top skin instead of being
				// stored as infill.
				ThreadInfill(index, settings.InfillDensity == 100);
				ProgressUpdate();
				ProcessVase(index);
				ProgressUpdate();
			});
		}

		private void CalculateBridges(int index)
		{
			foreach (var layer in layers[index].GetRegions())
			{
				// The downskin test is on the whole layer, so for a downskin layer every region is
				// processed and for any other layer none are.
				if (layers[index].IsDownskin())
				{
					bool anyBridges = false;

					for (int j = 0; j < layer.Bridges.Bridges.Count; ++j)
					{
						if (layer.Bridges.Bridges[j].Used)
						{
							// Each used bridge's area is cut out of the bottom skin so that area
							// is printed as bridge, not skin.
							layer.BottomSkin().SetPolygon(PolygonOperations.PolygonExtensions.Difference(layer.BottomSkin().GetPolygon(), layer.Bridges.Bridges[j].Area, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
							anyBridges = true;
						}
					}

					if (anyBridges)
					{
						FilterBridgeRegions(layer);

						// Shrinking by 1500000 and growing back by the same amount removes slivers
						// narrower than about 3000000 left by the bridge cuts, before simplifying.
						layer.BottomSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(layer.BottomSkin().GetPolygon(), -1500000, ClipJoinType.Round), 1500000, ClipJoinType.Round), SimplifyModel, SLContourOffset, false));
					}
				}
			}
		}

		/// <summary>
		/// Moves bottom-skin islands that are almost entirely bridged over into the bridge areas,
		/// so they are not printed as tiny separate skin patches.
		/// </summary>
		public void FilterBridgeRegions(PolygonSet layer)
		{
			List<List<IntPoint>> allBridges = layer.Bridges.Bridges.Where(p => p.Used).SelectMany(p => p.Paths).ToList();

			if (allBridges.Count > 0)
			{
				float distinctionOffset = config.BR_InfillIncrement * 2;
				// Bridge paths are grown by twice BR_InfillIncrement so skin islands lying just
				// beside a bridge still count as covered.
				allBridges = PolygonOperations.PolygonExtensions.OffsetPaths(allBridges, distinctionOffset * 10000000, ClipJoinType.Round);
				List<List<List<IntPoint>>> grouped = GeometryHelper.ProcessIntoGroups(GeometryHelper.NonIntersectingArea(layer.BottomSkin().GetPolygon()));

				for(int j=0; j<grouped.Count; ++j)
				{
					double areaa = GeometryHelper.Area(grouped[j]);
					double bridged = GeometryHelper.Area(PolygonOperations.PolygonExtensions.Intersect(grouped[j], allBridges, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
					// An island is dropped when at least 95% of its area lies under the grown
					// bridges; e.g. area 100 with 96 bridged is dropped, 94 is kept.
					if (areaa * 0.95 <= bridged)
					{
						grouped.RemoveAt(j);
						// Stepping back after RemoveAt keeps j on the element that slid into the
						// removed slot.
						j--;
					}
				}

				var somearea = layer.BottomSkin().GetPolygon();
				layer.BottomSkin().SetPolygon(grouped.SelectMany(p => p).ToList());
				// The difference between the old and new bottom skin is exactly the dropped
				// islands.
				var StillBridgingArea = PolygonOperations.PolygonExtensions.Difference(somearea, layer.BottomSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero);


				if (StillBridgingArea.Count > 0)
				{
					// Calculate bridged area
					foreach (var v in layer.Bridges.Bridges)
					{
						// The dropped islands are added to every bridge, used or not, so no skin
						// area is lost.
						v.Area = PolygonOperations.PolygonExtensions.Union(v.Area, StillBridgingArea, ChainJoinMode.NonZero, ChainJoinMode.NonZero);
					}
				}
			}

		}


		/// <summary>
		/// Settles overlaps between the three shells: top skin wins over bottom skin, and both win
		/// over walls.
		/// </summary>
		private void ThreadWalls(int i)
		{
			foreach (var layer in layers[i].GetRegions())
			{
				if (config.VB_Enlarge > 0)
				{
					layer.BottomSkin().SetPolygon(PolygonOperations.PolygonExtensions.OffsetPaths(layer.BottomSkin().GetPolygon(), config.VB_Enlarge * 10000000, ClipJoinType.Round));
				}
				// Optional enlargement is clipped back to the outline so no shell extends past the
				// region.
				layer.BottomSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Intersect(layer.BottomSkin().GetPolygon(), layer.GetOutline(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				foreach (var bridge in layer.Bridges.Bridges)
				{
					if (bridge.Used)
					{
						layer.BottomSkin().SetPolygon(PolygonOperations.PolygonExtensions.Difference(layer.BottomSkin().GetPolygon(), bridge.Area, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
					}
				}
				// Bottom skin loses any overlap with top skin here, so the later top-minus-bottom
				// step removes nothing shared and the overlap stays with top skin.
				layer.BottomSkin().SetPolygon(PolygonOperations.PolygonExtensions.Difference(layer.BottomSkin().GetPolygon(), layer.TopSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero));

				if (config.VT_Enlarge > 0)
				{
					layer.TopSkin().SetPolygon(PolygonOperations.PolygonExtensions.OffsetPaths(layer.TopSkin().GetPolygon(), config.VT_Enlarge * 10000000, ClipJoinType.Round));
				}
				layer.TopSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Intersect(layer.TopSkin().GetPolygon(), layer.GetOutline(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				foreach (var bridge in layer.Bridges.Bridges)
				{
					if (bridge.Used)
					{
						layer.TopSkin().SetPolygon(PolygonOperations.PolygonExtensions.Difference(layer.TopSkin().GetPolygon(), bridge.Area, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
					}
				}
				layer.TopSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(layer.TopSkin().GetPolygon(), layer.BottomSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));

				if (config.VD_Enlarge > 0)
				{
					layer.Walls().SetPolygon(PolygonOperations.PolygonExtensions.OffsetPaths(layer.Walls().GetPolygon(), config.VD_Enlarge * 10000000, ClipJoinType.Round));
				}
				layer.Walls().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Intersect(layer.Walls().GetPolygon(), layer.GetOutline(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				foreach (var bridge in layer.Bridges.Bridges)
				{
					if (bridge.Used)
					{
						layer.Walls().SetPolygon(PolygonOperations.PolygonExtensions.Difference(layer.Walls().GetPolygon(), bridge.Area, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
					}
				}
				// Walls are computed last so they can subtract both skins in their final form.
				layer.Walls().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(PolygonOperations.PolygonExtensions.Difference(layer.Walls().GetPolygon(), layer.TopSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), layer.BottomSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
			}
		}

		/// <summary>
		/// Fills each region's interior left over once walls, skins and used bridges are taken out.
		/// </summary>
		private void ThreadInfill(int i, bool full)
		{
			if (!full)
			{
				foreach (var layer in layers[i].GetRegions())
				{
					// The union is grown by 100000 so infill keeps a small gap from the
					// surrounding shells.
					var areas = PolygonSimplifier.Clean(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(layer.Walls().GetPolygon(), layer.BottomSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), layer.TopSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), layer.Bridges.Bridges.Where(p => p.Used).SelectMany(p => p.Area).ToList(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), 100000, ClipJoinType.Round), SimplifyModel);
					layer.Infill().SetPolygon(PolygonSimplifier.Clean(PolygonOperations.PolygonExtensions.Difference(layer.GetOutline(), areas, ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel));
				}
			}
			else
			{
				foreach (var layer in layers[i].GetRegions())
				{
					// Here used bridges contribute their Paths, not their Area, and top skin is
					// not subtracted, because the leftover is merged into top skin itself.
					var areas = PolygonSimplifier.Clean(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.Union(PolygonOperations.PolygonExtensions.Union(layer.Walls().GetPolygon(), layer.BottomSkin().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), layer.Bridges.Bridges.Where(p => p.Used).SelectMany(p => p.Paths).ToList(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), 100000, ClipJoinType.Round), SimplifyModel);
					layer.TopSkin().SetPolygon(PolygonSimplifier.Clean(PolygonOperations.PolygonExtensions.Union(layer.TopSkin().GetPolygon(), PolygonOperations.PolygonExtensions.Difference(layer.GetOutline(), areas, ChainJoinMode.NonZero, ChainJoinMode.NonZero), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel));
				}
			}
		}

		/// <summary>
		/// Pulls parts too thin for normal walls into vase walls and vase feed, only when VS_Enable
		/// is set.
		/// </summary>
		private void ProcessVase(int i)
		{
			if (!config.VS_Enable)
			{
				return;
			}
			bool hasfeed = config.VTS_Feed > 0;
			// Half the allowed thickness minus twice the contour offset; e.g. VS_MaxWallThickness
			// 1.0 and SL_ContourOffset 0.1 give 0.5 - 0.2 = 0.3.
			float vsoffset = (config.VS_MaxWallThickness / 2) - (2 * config.SL_ContourOffset);
			float vtsoffset = (config.VTS_MaxWallThickness / 2) - (2 * config.SL_ContourOffset);

			foreach(var layer in layers[i].GetRegions())
			{
				var innerWallsMap = PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Union(layer.Walls().GetPolygon(), layer.Infill().GetPolygon(), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false);
				var innerWalls = ProcessInnerVase(innerWallsMap, vsoffset);


				// Thin parts are grown by 100000 before subtraction so walls and infill keep a
				// small gap from them.
				layer.Walls().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(layer.Walls().GetPolygon(), PolygonOperations.PolygonExtensions.OffsetPaths(innerWalls, 100000, ClipJoinType.Round), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				layer.Infill().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(layer.Infill().GetPolygon(), PolygonOperations.PolygonExtensions.OffsetPaths(innerWalls, 100000, ClipJoinType.Round), ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				List<List<IntPoint>> infillingBottomIntersect = new List<List<IntPoint>>();

				if (hasfeed)
				{
					// Only with a positive feed are top-skin thin parts moved into VaseFeed;
					// otherwise VaseFeed is set empty.
					infillingBottomIntersect = ProcessInnerVase(layer.TopSkin().GetPolygon(), vtsoffset);
					layer.TopSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(layer.TopSkin().GetPolygon(), infillingBottomIntersect, ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				}

				List<List<IntPoint>> infillingTopIntersect = new List<List<IntPoint>>();

				// Bottom-skin thin parts join VaseWalls only for a single (non-dual) printing
				// profile with feed enabled.
				if (hasfeed && !settings.PrintingProfile.IsDual)
				{
					infillingTopIntersect = ProcessInnerVase(layer.BottomSkin().GetPolygon(), vtsoffset);
					layer.BottomSkin().SetPolygon(PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(layer.BottomSkin().GetPolygon(), infillingTopIntersect, ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false));
				}
				layer.VaseWalls().SetPolygon(PolygonOperations.PolygonExtensions.Union(innerWalls, infillingTopIntersect, ChainJoinMode.NonZero, ChainJoinMode.NonZero));
				layer.VaseFeed().SetPolygon(infillingBottomIntersect);
			}
		}

		/// <summary>
		/// Returns the parts of preset thinner than about twice offset: shrinking by offset erases
		/// them, growing back by offset + 0.01 restores only the wider parts with a small margin,
		/// and subtracting that from preset leaves the thin remainder. With offset 0.3, a strip 0.5
		/// wide is returned and one 1.0 wide is not.
		/// </summary>
		private List<List<IntPoint>> ProcessInnerVase(List<List<IntPoint>> preset, float offset)
		{
			var cutter = PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(preset, -offset * 10000000, ClipJoinType.Round), (offset + 0.01) * 10000000, ClipJoinType.Round), SimplifyModel, SLContourOffset, false);
			return PolygonSimplifier.Simplify(PolygonOperations.PolygonExtensions.Difference(preset, cutter, ChainJoinMode.NonZero, ChainJoinMode.NonZero), SimplifyModel, SLContourOffset, false);
		}

		private void ProgressUpdate(int upd = 1)
		{
			// Parallel tasks report concurrently; the lock serializes calls into the callback.
			lock (lockObj)
			{
				progressUpdate(upd);
			}
		}
	}
}
