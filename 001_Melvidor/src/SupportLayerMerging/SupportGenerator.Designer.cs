using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using Cdb5aW3n7ndnQTTWBxx;
using ContourOffsetter;
using eZOTvXAnMggruZgm8Zc;
using FillKind;
using Flattening;
using LegacyClipping;
using kOSGAI31Npfj98V6Mbu;
using ListComparison;
using Mq3hfc3gqtLETcRidhL;
using PolygonOps;
using StringLookup;
using T7hRJUyyggHKuFCM5k3;
using tCGfpZsd8itPL0BHfS2;
using XvTHnkyWfk2SQHR7vMB;
using XXXYbayM1awsGLFqG6i;

namespace SupportLayerMerging {
    public class SupportGenerator : SupportGeneratorBase {
        public SupportGenerator(Melvidor.Classic.Configuration.Configuration configuration, Melvidor.Classic.Configuration.PrintSettings printSettings, List<LongPair> platformOutline, SupportJobContext jobContext) : base(configuration, printSettings, jobContext)
		{
            PlatformOutline = platformOutline;
        }

        public override List<LayerHeightSource> GenerateSupportStructures(List<Layer> layers, IList<LayerHeightSource> slices, out List<PrintLayer> interfaceLayers, out List<PrintLayer> supportLayers, out List<PrintLayer> bottomLayers)
		{
			SupportContext ctx = new SupportContext();
			ctx.generator = this;
			ctx.slices = slices;
			int totalSteps = 11 * ctx.slices.Count;
			ctx.simplifyDist = 100000d;
			ctx.minArea = (double)(SupportConfig.SB_MinimalSupportArea * 1E+07f * 1E+07f);
			ctx.supportPyramidAngleOffset = GetAngleOffset(SupportConfig.SB_SupportPyramidAngle, SupportConfig.SliceThickness);
			ctx.platform = new List<List<LongPair>>(){ PlatformOutline };
			CurrentProgress = new ProgressCounter
			{
				Value = 0,
				StepValue = 0,
				StartValue = 0,
				MaxValue = totalSteps,
				Message = StringTable.GetString(29260)
			};
			ctx.model = ctx.slices.Select(slice => slice.GetContours()).ToArray();
			ctx.supportInterfaceArray = new List<List<LongPair>>[ctx.slices.Count];
			ctx.supportBottomArray = new List<List<LongPair>>[ctx.slices.Count];
			ctx.supportAll = new List<List<LongPair>>[ctx.slices.Count];
			ctx.modelOffsetSupportSpace = ParallelHelper.ToParallel(ctx.model, true).Select(ctx.ExpandHorizontal).ToArray();

			if (SupportConfig.EnableSupport) {
				EnlargeContext enlarge = new EnlargeContext();
				enlarge.context = ctx;
				enlarge.modelOffsetForSupportAngle = ParallelHelper.ToParallel(enlarge.context.model, true).Select(enlarge.context.ExpandTopSpace).ToArray();
				var overhangs = ParallelHelper.ToParallel(enlarge.context.model, true).Select(enlarge.ComputeAngleSupport).ToArray();
				enlarge.supportNewOnLayerEnlarge = ParallelHelper.ToParallel(overhangs, true).Select(enlarge.context.EnlargeLayer).ToArray();

				enlarge.context.supportAll = enlarge.supportNewOnLayerEnlarge.ToArray();
				for(int k = enlarge.context.supportAll.Length-2 ; k >= 0; k--){
					var layer = enlarge.context.supportAll[k];
					layer = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(layer, enlarge.context.supportAll[k + 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), enlarge.context.simplifyDist, SupportConfig.SL_ContourOffset, false);
					layer = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(layer, SupportConfig.SB_ContourOffset * 1E+07f, JoinKind.JoinKind.Square), enlarge.context.simplifyDist, SupportConfig.SL_ContourOffset, false), -SupportConfig.SB_ContourOffset * 1E+07f, JoinKind.JoinKind.Square), enlarge.context.simplifyDist, SupportConfig.SL_ContourOffset, false);
					var islands = ParallelHelper.ToParallel(ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(layer)), true);
					var filled = islands.Select(enlarge.context.FillSmallArea);
					layer = filled.SelectMany(polygons => polygons).ToList();
					layer = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(layer, enlarge.context.modelOffsetSupportSpace[k], ClipFillType.EvenOdd, ClipFillType.EvenOdd), enlarge.context.simplifyDist, SupportConfig.SL_ContourOffset, false);
					enlarge.context.supportAll[k] = layer;
					ProgressReporter.Increment(CurrentProgress, 1);
				}

				enlarge.supportNewOnLayerEnlarge = ParallelHelper.ToParallel(enlarge.context.supportAll, true).Select(enlarge.context.SubtractNextSupport).ToArray();
				enlarge.context.supportInterfaceArray = ParallelHelper.ToParallel(enlarge.supportNewOnLayerEnlarge, true).Select(enlarge.EnlargeOverQuantity).ToArray();
				enlarge.context.supportBottomArray = ParallelHelper.ToParallel(enlarge.context.supportAll, true).Select(enlarge.context.ApplyFloodOffset).ToArray();
				enlarge.context.supportInterfaceArray = ParallelHelper.ToParallel(enlarge.context.supportInterfaceArray, true).Select(enlarge.context.MergeWithSupportLayer).ToArray();
				enlarge.context.supportInterfaceArray = ParallelHelper.ToParallel(enlarge.context.supportInterfaceArray, true).Select(enlarge.context.SubtractModelOffset).ToArray();
			}
			if (SupportConfig.SS_AntiWarpingRing_Layers > 0) {
				double ringOffset = SupportConfig.SS_AntiWarpingRing_Offset * 1E+07f;
				double ringWidth = SupportConfig.SS_AntiWarpingRing_Width * 1E+07f;
				int ringLayers = SupportConfig.SS_AntiWarpingRing_Layers;
				for(int q = Math.Min(ringLayers - 1, ctx.model.Length - 1); q >= 0; q--)
				{
					List<List<LongPair>> ringInner = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(ctx.model[q], ringOffset, JoinKind.JoinKind.Miter), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					List<List<LongPair>> ring = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(PolygonOffsetter.CleanPaths(IntersectionHelper.Offset(ringInner, ringWidth, ctx.simplifyDist), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false), ringInner, ClipFillType.EvenOdd, ClipFillType.EvenOdd), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false), ctx.platform, ClipFillType.NonZero, ClipFillType.NonZero), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					ctx.supportInterfaceArray[q] = ((ctx.supportInterfaceArray[q] != null) ? PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(ctx.supportInterfaceArray[q], ring, ClipFillType.EvenOdd, ClipFillType.EvenOdd), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false) : ring);
				}
				for(int q = Math.Min(ringLayers - 2, ctx.model.Length - 2); q >= 0; q--)
				{
					List<List<LongPair>> next = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(ctx.supportInterfaceArray[q + 1], ctx.modelOffsetSupportSpace[q], ClipFillType.EvenOdd, ClipFillType.EvenOdd), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					ctx.supportInterfaceArray[q] = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(ctx.supportInterfaceArray[q], next, ClipFillType.EvenOdd, ClipFillType.EvenOdd), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					ctx.supportInterfaceArray[q] = PolygonOffsetter.CleanPaths(IntersectionHelper.Offset(PolygonOffsetter.CleanPaths(IntersectionHelper.Offset(ctx.supportInterfaceArray[q], SupportConfig.SS_Offset * 1E+07f, ctx.simplifyDist), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false), -SupportConfig.SS_Offset * 1E+07f, ctx.simplifyDist), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					List<List<LongPair>> modelRing = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(ctx.model[q], ringOffset, JoinKind.JoinKind.Miter), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
					ctx.supportInterfaceArray[q] = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(ctx.supportInterfaceArray[q], modelRing, ClipFillType.EvenOdd, ClipFillType.EvenOdd), ctx.simplifyDist, SupportConfig.SL_ContourOffset, false);
				}
				ctx.supportAll = ParallelHelper.ToParallel(ctx.supportAll, true).Select(ctx.UnionInterfaceLayer).ToArray();
			}
			supportLayers = CreateSupportSlices(ctx.slices, ctx.supportAll, ctx.supportInterfaceArray, CurrentProgress);
			interfaceLayers = ctx.supportInterfaceArray.Select(ctx.CreateSupportSlice).ToList();
			bottomLayers = ctx.supportBottomArray.Select(ctx.CreateBottomSlice).ToList();
			return ParallelHelper.ToParallel(ctx.supportAll, true).Select(ctx.CreateFinalSlice).ToList();
		}

		private List<List<LongPair>> CreateBridge(LongPair start, LongPair end)
		{
			List<List<LongPair>> result = new List<List<LongPair>>(1);
			result.Add(new List<LongPair>(2) { start, end });
			List<List<LongPair>> bridge = new List<List<LongPair>>();
			oxk4fds6cyyG4ZewVJI.ContourOffsetter offsetter = new oxk4fds6cyyG4ZewVJI.ContourOffsetter(2E+07, 2.5E+06);
			offsetter.AddPaths(result, JoinKind.JoinKind.Round, OffsetQuality.OpenSquare);
			offsetter.Execute(ref bridge, SupportConfig.SB_ContourOffset * 0.5 * 1E+07);
			return bridge;
		}
		
		private double FindNearestPoints(List<LongPair> first, List<LongPair> second, out LongPair firstPoint, out LongPair secondPoint)
		{
			double nearestDist = double.MaxValue;
			firstPoint = default(LongPair);
			secondPoint = default(LongPair);
			double dist;
			for (int i = 0; i < first.Count; i++)
			{
				var p = ListComparers.NearestPointOnPolygon(second, first[i]);
				dist = ListComparers.SquaredDistance(p, first[i]);
				if (dist < nearestDist)
				{
					nearestDist = dist;
					secondPoint = p;
					firstPoint = first[i];
				}
			}
			for (int i = 0; i < second.Count; i++)
			{
				var p = ListComparers.NearestPointOnPolygon(first, second[i]);
				dist = ListComparers.SquaredDistance(p, second[i]);
				if (dist < nearestDist)
				{
					nearestDist = dist;
					firstPoint = p;
					secondPoint = second[i];
				}
			}
			return nearestDist;
		}

		private IEnumerable<Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>> EnumeratePolygonPairs(List<List<LongPair>> polygons)
		{
			for (int first = 0; first < polygons.Count; first++)
			{
				for (int second = first + 1; second < polygons.Count; second++)
				{
					double distance = FindNearestPoints(polygons[first], polygons[second], out LongPair firstPoint, out LongPair secondPoint);
					yield return new Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>(polygons[first], polygons[second], firstPoint, secondPoint, distance);
				}
			}
		}

		private List<List<LongPair>> ApplyIslandBridges(NestedListFlattener polygonTree)
		{
			List<List<LongPair>> input = polygonTree.GetPolygons();
			if (input.Count <= 1)
			{
				return input;
			}
			List<List<LongPair>> cleanedPolygons = PolygonOffsetter.CleanPaths(input, 500000d, 500000d, false);
			List<List<LongPair>> bridges = new List<List<LongPair>>();
			List<List<LongPair>> polygons = new List<List<LongPair>>(cleanedPolygons);
			List<List<LongPair>> newConnectedPoints = new List<List<LongPair>>();
			List<Tuple<List<LongPair>, List<LongPair>, LongPair, LongPair, double>> sortedDists = EnumeratePolygonPairs(cleanedPolygons).OrderBy(cx => cx.Item5).ToList();
			newConnectedPoints.Add(sortedDists[0].Item1);
			newConnectedPoints.Add(sortedDists[0].Item2);
			polygons.Remove(sortedDists[0].Item1);
			polygons.Remove(sortedDists[0].Item2);
			bridges.AddRange(CreateBridge(sortedDists[0].Item3, sortedDists[0].Item4));
			while (polygons.Any())
			{
				foreach (var p in sortedDists)
				{
					if (newConnectedPoints.Contains(p.Item1) && !newConnectedPoints.Contains(p.Item2))
					{
						newConnectedPoints.Add(p.Item2);
						polygons.Remove(p.Item2);
						bridges.AddRange(CreateBridge(p.Item3, p.Item4));
						break;
					}
					if (newConnectedPoints.Contains(p.Item2) && !newConnectedPoints.Contains(p.Item1))
					{
						newConnectedPoints.Add(p.Item1);
						polygons.Remove(p.Item1);
						bridges.AddRange(CreateBridge(p.Item3, p.Item4));
						break;
					}
				}
			}
			return PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(input, bridges, ClipFillType.EvenOdd, ClipFillType.EvenOdd), 500000d, 500000d, false);
		}
		
		private List<List<LongPair>> ApplyBridges(List<List<LongPair>> polygons)
		{
			List<List<LongPair>> result = new List<List<LongPair>>();
			if (polygons == null || polygons.Count < 2)
			{
				return polygons;
			}
			foreach (var v in ListComparers.ToPolygonsWithHoles(ListComparers.UnionToPolyTree(polygons)))
			{
				result.AddRange(ApplyIslandBridges(v));
			}
			return result;
		}

		private List<PrintLayer> CreateSupportSlices(IList<LayerHeightSource> slices, List<List<LongPair>>[] supportAll, List<List<LongPair>>[] supportInterfaceArr, ProgressCounter progressCounter)
		{
			SliceContext e = new SliceContext();
			e.supportInterfaceArr = supportInterfaceArr;
			e.generator = this;
			e.progressCounter = progressCounter;
			e.slices = slices;
			return ParallelHelper.ToParallel(supportAll, false).Select(e.CreateSliceWithInterface).ToList();
		}

		private sealed class SupportContext
		{
			internal SupportGenerator generator;
			internal IList<LayerHeightSource> slices;
			internal double simplifyDist;
			internal double minArea;
			internal double supportPyramidAngleOffset;
			internal List<List<LongPair>> platform;
			internal List<List<LongPair>>[] model;
			internal List<List<LongPair>>[] supportInterfaceArray;
			internal List<List<LongPair>>[] supportBottomArray;
			internal List<List<LongPair>>[] supportAll;
			internal List<List<LongPair>>[] modelOffsetSupportSpace;

			internal List<List<LongPair>> ExpandHorizontal(List<List<LongPair>> sl)
			{
				List<List<LongPair>> result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(sl, this.generator.SupportConfig.SB_HorizontalSpace * 1E+07f, JoinKind.JoinKind.Miter), this.simplifyDist, this.generator.SupportConfig.SL_ContourOffset, false);
				this.generator.ProgressReporter.Increment(this.generator.CurrentProgress, 1);
				return result;
			}

			internal List<List<LongPair>> ExpandTopSpace(List<List<LongPair>> sl)
			{
				List<List<LongPair>> result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(sl, this.generator.SupportAngleOffset * 1E+07f, JoinKind.JoinKind.Miter), this.simplifyDist, this.generator.SupportConfig.SL_ContourOffset, false);
				this.generator.ProgressReporter.Increment(this.generator.CurrentProgress, 1);
				return result;
			}

			internal List<List<LongPair>> EnlargeLayer(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(IntersectionHelper.Offset(sl, generator.SupportConfig.SS_Enlarge * 1E+07f, simplifyDist), simplifyDist, generator.SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, generator.SupportConfig.SL_ContourOffset, false);
				generator.ProgressReporter.Increment(generator.CurrentProgress, 1);
				return result;
			}

			internal List<List<LongPair>> FillSmallArea(NestedListFlattener zp)
			{
				List<List<LongPair>> polygons = zp.GetPolygons();
				if ((double)ListComparers.Area(polygons) < minArea)
				{
					polygons = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(polygons, this.supportPyramidAngleOffset * 1E+07f, JoinKind.JoinKind.Square), this.simplifyDist, this.generator.SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), this.simplifyDist, this.generator.SupportConfig.SL_ContourOffset, false);
				}
				return polygons;
			}

			internal List<List<LongPair>> SubtractNextSupport(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> rightMap = (i < this.supportAll.Length - 1) ? PolygonOperations.PolygonExtensions.OffsetPaths(this.supportAll[i + 1], 1.5E+06, JoinKind.JoinKind.Miter) : new List<List<LongPair>>();
				return PolygonOperations.PolygonExtensions.Difference(sl, rightMap, ClipFillType.EvenOdd, ClipFillType.EvenOdd);
			}

			internal List<List<LongPair>> ApplyFloodOffset(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> a;
				if (i > 0)
				{
					a = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(sl, this.model[i - 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, generator.SupportConfig.SL_ContourOffset, false), this.generator.SupportConfig.SBT_FloodOffset * 1E+07f, JoinKind.JoinKind.Miter), simplifyDist, generator.SupportConfig.SL_ContourOffset, false), sl, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, generator.SupportConfig.SL_ContourOffset, false);
				}
				else
				{
					a = new List<List<LongPair>>();
				}
				generator.ProgressReporter.Increment(generator.CurrentProgress, 1);
				return a;
			}

			internal List<List<LongPair>> MergeWithSupportLayer(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> a = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.OffsetPaths(sl, this.generator.SupportConfig.SS_Offset * 1E+07f, JoinKind.JoinKind.Miter), simplifyDist, generator.SupportConfig.SL_ContourOffset, false), supportAll[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, generator.SupportConfig.SL_ContourOffset, false), platform, ClipFillType.NonZero, ClipFillType.NonZero), simplifyDist, generator.SupportConfig.SL_ContourOffset, false);
				a = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(sl, a, ClipFillType.EvenOdd, ClipFillType.EvenOdd), simplifyDist, generator.SupportConfig.SL_ContourOffset, false);
				generator.ProgressReporter.Increment(generator.CurrentProgress, 1);
				return a;
			}

			internal List<List<LongPair>> SubtractModelOffset(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(sl, modelOffsetSupportSpace[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.simplifyDist, generator.SupportConfig.SL_ContourOffset, false);
				generator.ProgressReporter.Increment(generator.CurrentProgress, 1);
				return result;
			}

			internal List<List<LongPair>> UnionInterfaceLayer(List<List<LongPair>> s, int i)
			{
				return (s != null) ? PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(s, supportInterfaceArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.simplifyDist, generator.SupportConfig.SL_ContourOffset, false) : supportInterfaceArray[i];
			}

			internal PrintLayer CreateSupportSlice(List<List<LongPair>> cp, int i)
			{
				PrintLayer result = new PrintLayer(this.slices[i].Z, generator.SupportConfig, this.generator.Settings);
				result.SetContours((cp != null) ? PolygonOffsetter.Simplify(cp, simplifyDist) : null);
				return result;
			}

			internal PrintLayer CreateBottomSlice(List<List<LongPair>> cp, int i)
			{
				PrintLayer result = new PrintLayer(this.slices[i].Z, generator.SupportConfig, this.generator.Settings);
				result.SetContours((cp != null) ? PolygonOffsetter.Simplify(cp, simplifyDist) : null);
				return result;
			}

			internal LayerHeightSource CreateFinalSlice(List<List<LongPair>> cp, int i)
			{
                cp = generator.ApplyBridges(cp);
				cp = ((cp != null) ? PolygonOperations.PolygonExtensions.Union(cp, supportInterfaceArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd) : supportInterfaceArray[i]);
				cp = ((cp != null) ? PolygonOperations.PolygonExtensions.Union(cp, supportBottomArray[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd) : supportBottomArray[i]);
				LayerHeightSource result = new LayerHeightSource(this.generator.SupportConfig);
				result.SetContours((cp != null) ? PolygonOffsetter.Simplify(cp, simplifyDist) : null);
				return result;
			}
		}

		private sealed class EnlargeContext
		{
			internal SupportContext context;
			internal List<List<LongPair>>[] modelOffsetForSupportAngle;
			internal List<List<LongPair>>[] supportNewOnLayerEnlarge;

			internal List<List<LongPair>> ComputeAngleSupport(List<List<LongPair>> m, int i)
			{
				List<List<LongPair>> result;
				if (i < this.modelOffsetForSupportAngle.Length - 1)
				{
					result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(this.context.model[i + 1], this.modelOffsetForSupportAngle[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.context.simplifyDist, this.context.generator.SupportConfig.SL_ContourOffset, false);
				}
				else
				{
					result = new List<List<LongPair>>(0);
				}
				this.context.generator.ProgressReporter.Increment(this.context.generator.CurrentProgress, 1);
				return result;
			}

			internal List<List<LongPair>> EnlargeOverQuantity(List<List<LongPair>> sl, int i)
			{
				List<List<LongPair>> result = new List<List<LongPair>>();
                for (int j = 0; j< this.context.generator.SupportConfig.SS_Quantity; j++){
                    if(i+j < this.supportNewOnLayerEnlarge.Length-1){
                        result = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Union(result, this.supportNewOnLayerEnlarge[i + j], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.context.simplifyDist, this.context.generator.SupportConfig.SL_ContourOffset, false);
                    }
                }

				this.context.generator.ProgressReporter.Increment(this.context.generator.CurrentProgress, 1);
				return result;
			}
		}

		private sealed class SliceContext
		{
			internal List<List<LongPair>>[] supportInterfaceArr;
			internal SupportGenerator generator;
			internal ProgressCounter progressCounter;
			internal IList<LayerHeightSource> slices;

			internal PrintLayer CreateSliceWithInterface(List<List<LongPair>> s, int i)
			{
				var cp = s;
				if(i+1 < supportInterfaceArr.Length && cp!=null&&supportInterfaceArr[i+1]!=null) {
					cp = PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Difference(PolygonOffsetter.CleanPaths(PolygonOperations.PolygonExtensions.Intersect(cp, supportInterfaceArr[i + 1], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.generator.SimplifyDistance, this.generator.SupportConfig.SL_ContourOffset, false), supportInterfaceArr[i], ClipFillType.EvenOdd, ClipFillType.EvenOdd), this.generator.SimplifyDistance, this.generator.SupportConfig.SL_ContourOffset, false);
				}
				this.generator.ProgressReporter.Increment(this.progressCounter, 1);
				PrintLayer layer = new PrintLayer(this.slices[i].Z, this.generator.SupportConfig, this.generator.Settings);
				layer.SetContours(cp);
				return layer;
			}
		}
	}
}
