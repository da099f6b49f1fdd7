using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace BrimPlanning
{
	public partial class SupportGenerator : Cdb5aW3n7ndnQTTWBxx.SupportGeneratorBase
	{
		public SupportGenerator(Melvidor.Classic.Configuration.Configuration configuration, Melvidor.Classic.Configuration.PrintSettings printSettings, List<XXXYbayM1awsGLFqG6i.Layer> autoSupports,
			List<XXXYbayM1awsGLFqG6i.Layer> pointSupports, List<LongPair> contour, kOSGAI31Npfj98V6Mbu.SupportJobContext reportProgress) : base(configuration, printSettings, reportProgress)
		{
			baseOutline = contour;
			pointSupportLayers = pointSupports;
			autoSupportLayers = autoSupports;
			this.printSettings = printSettings;

			// Coordinates are scaled by 1e7 elsewhere; the extra 0.1 makes this a tenth of that.
			// For example, 0.5 gives 500000.
			cleaningOffset = SupportConfig.SimplifyDistanceSupport * 1e7f * 0.1f;

			sliceOffset = GetAngleOffset((float) printSettings.Angle, SupportConfig.SliceThickness);
		}

		public override List<T7hRJUyyggHKuFCM5k3.LayerHeightSource> GenerateSupports(List<XXXYbayM1awsGLFqG6i.Layer> models, IList<T7hRJUyyggHKuFCM5k3.LayerHeightSource> slices, out List<XvTHnkyWfk2SQHR7vMB.PrintLayer> supportInterfaceResult,
			out List<XvTHnkyWfk2SQHR7vMB.PrintLayer> supportPeeling, out List<XvTHnkyWfk2SQHR7vMB.PrintLayer> supportBridging)
		{
			var smallInterfaceRemovalOffset = (long) 1200000;
			var supportBaseCleaningOffset = 1e7;
			var optimizeSupport = SupportConfig.OPTIMIZE_SUPPORT;

			var progressTotal = 12 * slices.Count;
			ProgressReporter.ReportProgress(0, new kvR1X230Hp31yrLqINj.ProgressArgs()
			{
				State = StringLookup.StringTable.gjoazyZf1pX(29260),
				Current = 0,
				Total = progressTotal,
				Progress = 0
			});
			var progressCounter = new Mq3hfc3gqtLETcRidhL.ProgressCounter()
			{
				XVnQnOqThF = 0,
				IterationCounter = 0,
				gN3QOuLdMn = 0,
				Total = progressTotal,
				JdYQGaScne = StringLookup.StringTable.gjoazyZf1pX(29260)
			};

			var autoSupportsList = eZOTvXAnMggruZgm8Zc.ParallelHelper.AsParallelQuery(slices, false)
				.Select(sl => sl.GetPolygons())
				.ToArray();

			var slicedAutoSupports = SliceSupportModels(models, autoSupportLayers);
			var slicedPointSupports = SliceSupportModels(models, pointSupportLayers);

			supportPeeling = new List<XvTHnkyWfk2SQHR7vMB.PrintLayer>();
			var supportInterface = new List<XvTHnkyWfk2SQHR7vMB.PrintLayer>();
			supportBridging = new List<XvTHnkyWfk2SQHR7vMB.PrintLayer>();
			var bridgeMask = new List<List<List<LongPair>>>();

			for (int i = 0; i < slices.Count; i++)
			{
				supportPeeling.Add(new XvTHnkyWfk2SQHR7vMB.PrintLayer(new List<MK827AAuVP5bW64obBg.Edge>(), 0, SupportConfig, printSettings));
				supportInterface.Add(new XvTHnkyWfk2SQHR7vMB.PrintLayer(new List<MK827AAuVP5bW64obBg.Edge>(), 0, SupportConfig, printSettings));
				supportBridging.Add(new XvTHnkyWfk2SQHR7vMB.PrintLayer(new List<MK827AAuVP5bW64obBg.Edge>(), 0, SupportConfig, printSettings));

				bridgeMask.Add(new List<List<LongPair>>());
				ProgressReporter.Increment(progressCounter, 1);
			}

			IList<T7hRJUyyggHKuFCM5k3.LayerHeightSource> support = new T7hRJUyyggHKuFCM5k3.LayerHeightSource[slices.Count];

			// Model outlines are grown by the horizontal spacing and kept per layer, so every
			// later pass can clip support against them by index.
			var modelOffsetSupportSpace = eZOTvXAnMggruZgm8Zc.ParallelHelper.AsParallelQuery(autoSupportsList, true)
				.Select(sl => ContourOffsetter.PolygonOffsetter
					.Simplify(PolygonOperations.PolygonExtensions.OffsetPaths(sl, SupportConfig.SB_HorizontalSpace * 1e7f, JoinKind.JoinKind.Miter),
						cleaningOffset, SupportConfig.SL_ContourOffset, false))
				.ToArray();

			// Each iteration writes only its own index, so the layers can be built in parallel
			// without locking.
			Parallel.For(0, slices.Count, i =>
			{
				var layer = new T7hRJUyyggHKuFCM5k3.LayerHeightSource(slices[i].Z, SupportConfig);
				layer.SetPolygons(new List<List<LongPair>>());
				support[i] = layer;

				foreach (var s in slicedAutoSupports)
				{
					if (s.Count > i)
						support[i].GetPolygons().AddRange(s[i].GetPolygons());
				}

				support[i]
					.SetPolygons(PolygonOps.IntersectionHelper
						.Union(support[i].GetPolygons(),
							support[i].GetPolygons(),
							FillKind.ClipFillType.jJQBuGxN2MZ,
							FillKind.ClipFillType.jJQBuGxN2MZ));
				ProgressReporter.Increment(progressCounter, 1);
			});

			var tmpSupport = new T7hRJUyyggHKuFCM5k3.LayerHeightSource[slices.Count];

			Parallel.For(0, slices.Count, i =>
			{
				var layer = new T7hRJUyyggHKuFCM5k3.LayerHeightSource(slices[i].Z, SupportConfig);
				layer.SetPolygons(new List<List<LongPair>>());
				tmpSupport[i] = layer;

				foreach (var s in slicedPointSupports)
				{
					if (s.Count > i)
						tmpSupport[i].GetPolygons().AddRange(s[i].GetPolygons());
				}

				support[i]
					.SetPolygons(PolygonOps.IntersectionHelper
						.Union(support[i].GetPolygons(),
							tmpSupport[i].GetPolygons(),
							FillKind.ClipFillType.jJQBuGxN2MZ,
							FillKind.ClipFillType.jJQBuGxN2MZ));
				ProgressReporter.Increment(progressCounter, 1);
			});

			// Each layer's bridge mask is built from the mask of the layer above, so this loop
			// must run from the top down. The top layer's mask is never written and stays empty.
			for (int i = slices.Count - 2; i >= 0; i--)
			{
				var bridgeClipper = new LegacyClipping.PolygonClipper(0);
				bridgeClipper.AddPaths(bridgeMask[i + 1], PolyKind.PolyType.Subject, true);
				bridgeClipper.AddPaths(slices[i].GetPolygons(), PolyKind.PolyType.Clip, true);
				bridgeClipper.Execute(ClipKind.ClipOperation.gANl0rGemEU, bridgeMask[i],
					FillKind.ClipFillType.jJQBuGxN2MZ, FillKind.ClipFillType.jJQBuGxN2MZ);

				var maskClipper = new LegacyClipping.PolygonClipper(0);
				maskClipper.AddPaths(bridgeMask[i], PolyKind.PolyType.Subject, true);
				maskClipper.AddPaths(
					PolygonOperations.PolygonExtensions.OffsetPaths(slices[i]
						.GiRmafxr1Jk()
						.SelectMany(r => r)
						.ToList(), 4f * SupportConfig.SL_ContourOffset * 1e7f, JoinKind.JoinKind.Miter),
					PolyKind.PolyType.Clip, true);
				maskClipper.Execute(ClipKind.ClipOperation.gDN16erheUF, bridgeMask[i],
					FillKind.ClipFillType.jJQBuGxN2MZ,
					FillKind.ClipFillType.jJQBuGxN2MZ);
				ProgressReporter.Increment(progressCounter, 1);
			}

			Parallel.For(0, slices.Count, i =>
			{
				support[i].SetPolygons(PolygonOps.IntersectionHelper
					.Difference(support[i].GetPolygons(),
						bridgeMask[i],
						FillKind.ClipFillType.YQhNwfkDYqu,
						FillKind.ClipFillType.YQhNwfkDYqu));

				// Growing and then shrinking by 1e7 closes gaps narrower than about 2e7 between
				// support pieces.
				support[i].SetPolygons(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(support[i].GetPolygons(),
								supportBaseCleaningOffset,
								JoinKind.JoinKind.Miter),
						-supportBaseCleaningOffset,
						JoinKind.JoinKind.Miter));
				support[i].SetPolygons(PolygonOps.IntersectionHelper
					.Difference(support[i].GetPolygons(), modelOffsetSupportSpace[i],
						FillKind.ClipFillType.YQhNwfkDYqu,
						FillKind.ClipFillType.YQhNwfkDYqu));

				support[i].SetPolygons(PolygonOps.IntersectionHelper
					.Union(PolygonOps.IntersectionHelper.Intersection(support[i].GetPolygons(),
						new List<List<LongPair>>
						{
							baseOutline
						}, FillKind.ClipFillType.YQhNwfkDYqu,
						FillKind.ClipFillType.YQhNwfkDYqu), null,
						FillKind.ClipFillType.jJQBuGxN2MZ,
						FillKind.ClipFillType.jJQBuGxN2MZ));

				if (optimizeSupport)
				{
					support[i].SetPolygons(
						LegacyClipping.PolygonClipper
							.CleanPolygons(ContourOffsetter.PolygonOffsetter
									.Simplify(
										PolygonOps.IntersectionHelper.Difference(support[i].GetPolygons(),
											modelOffsetSupportSpace[i],
											FillKind.ClipFillType.YQhNwfkDYqu,
											FillKind.ClipFillType.YQhNwfkDYqu),
										cleaningOffset,  SupportConfig.SL_ContourOffset, false),
							1.415)
					);
				}
			});

			// Runs top down so support[i + 1] is final before layer i derives its interface from
			// it. The top layer never enters this loop, so it gets no bottom spacing and no
			// interface.
			for (int i = slices.Count - 2; i >= 0; i--)
			{
				support = ApplyBottomSpacing(support, autoSupportsList, i);

				// Keeps support at layer i away from the model in the SB_VerticalSpaceTop layers
				// above it. Indexes past the top are skipped.
				for (int n = 1; n <= SupportConfig.SB_VerticalSpaceTop; n++)
				{
					if (i + n < slices.Count)
						support[i].SetPolygons(
							PolygonOps.IntersectionHelper
								.Difference(support[i].GetPolygons(), modelOffsetSupportSpace[i + n],
									FillKind.ClipFillType.YQhNwfkDYqu,
									FillKind.ClipFillType.YQhNwfkDYqu));
				}

				support[i].SetPolygons(PolygonOps.IntersectionHelper
					.Union(support[i].GetPolygons(), null,
						FillKind.ClipFillType.jJQBuGxN2MZ,
						FillKind.ClipFillType.jJQBuGxN2MZ));
				// The interface is taken against the layer above grown by 100000, so it depends on
				// support[i + 1] having already been spaced and cleaned in an earlier iteration.
				supportInterface[i].SetPolygons(PolygonOps.IntersectionHelper
					.Difference(support[i].GetPolygons(), PolygonOperations.PolygonExtensions.OffsetPaths(support[i + 1].GetPolygons(), 100000,
							JoinKind.JoinKind.Miter), FillKind.ClipFillType.YQhNwfkDYqu,
						FillKind.ClipFillType.YQhNwfkDYqu));
				ProgressReporter.Increment(progressCounter, 1);
			}

			Parallel.For(0, slices.Count, i =>
			{
				// Shrinking and then regrowing by 1200000 drops interface parts narrower than
				// about 2400000 and keeps the rest at its size.
				supportInterface[i].SetPolygons(PolygonOperations.PolygonExtensions.OffsetPaths(PolygonOperations.PolygonExtensions.OffsetPaths(ContourOffsetter.PolygonOffsetter
								.Simplify(supportInterface[i].GetPolygons(), cleaningOffset,  SupportConfig.SL_ContourOffset, false),
								-smallInterfaceRemovalOffset,
								JoinKind.JoinKind.Miter),
						smallInterfaceRemovalOffset,
						JoinKind.JoinKind.Miter));
			});

			// Stops two layers short so that modelOffsetSupportSpace[i + 1] below and
			// supportInterface[i + 1] in the peeling pass stay in range.
			for (int i = 0; i < slices.Count - 2; i++)
			{
				for (int n = 1; n <= SupportConfig.SS_Quantity; n++)
				{
					if (supportInterface.Count > i + n)
						supportInterface[i].SetPolygons(PolygonOps.IntersectionHelper
							.Union(supportInterface[i].GetPolygons(), supportInterface[i + n].GetPolygons(),
								FillKind.ClipFillType.YQhNwfkDYqu,
								FillKind.ClipFillType.YQhNwfkDYqu));
				}

				supportInterface[i].SetPolygons(PolygonOps.IntersectionHelper
					.Difference(PolygonOps.IntersectionHelper
							.Difference(PolygonOperations.PolygonExtensions.OffsetPaths(supportInterface[i].GetPolygons(), SupportConfig.SS_Enlarge * 1e7f,
										JoinKind.JoinKind.Miter),
								modelOffsetSupportSpace[i],
								FillKind.ClipFillType.YQhNwfkDYqu,
								FillKind.ClipFillType.YQhNwfkDYqu),
						modelOffsetSupportSpace[i + 1],
						FillKind.ClipFillType.YQhNwfkDYqu,
						FillKind.ClipFillType.YQhNwfkDYqu));
				ProgressReporter.Increment(progressCounter, 1);
			}

			Parallel.For(0, slices.Count, i =>
			{
				// The interface is clipped against support before support itself is changed on the
				// next step, so these two steps must stay in this order.
				supportInterface[i]
					.SetPolygons(ContourOffsetter.PolygonOffsetter
						.Simplify(PolygonOps.IntersectionHelper.Intersection(supportInterface[i].GetPolygons(),
								support[i].GetPolygons(),
								FillKind.ClipFillType.YQhNwfkDYqu,
								FillKind.ClipFillType.YQhNwfkDYqu), cleaningOffset,  SupportConfig.SL_ContourOffset,
							false));
				support[i]
					.SetPolygons(
						PolygonOps.IntersectionHelper
							.Difference(support[i].GetPolygons(), supportInterface[i].GetPolygons(),
								FillKind.ClipFillType.YQhNwfkDYqu,
								FillKind.ClipFillType.YQhNwfkDYqu));
			});

			for (int i = 0; i < slices.Count - 2; i++)
			{
				supportPeeling[i].SetPolygons(
					PolygonOps.IntersectionHelper
						.Intersection(supportInterface[i + 1].GetPolygons(),
							support[i].GetPolygons(),
							FillKind.ClipFillType.YQhNwfkDYqu,
							FillKind.ClipFillType.YQhNwfkDYqu));
			}

			supportInterfaceResult = supportInterface;

			return support.ToList();
		}



		private List<List<T7hRJUyyggHKuFCM5k3.LayerHeightSource>> SliceSupportModels(List<XXXYbayM1awsGLFqG6i.Layer> models, List<XXXYbayM1awsGLFqG6i.Layer> supportModels)
		{
			var bundlesLayers = supportModels.Select(s => new ContourGeneration.ContourBuilder(s, SupportConfig)).ToArray();

			var deltaZ = SupportConfig.FL_ModelSpace + SupportConfig.SliceThickness - SupportConfig.FL_SecondLayerLower;
			// Layer count is the largest UpperLimitZ over the models, less deltaZ, in slice steps.
			// For example, 10.15 less 0.15 over 0.05 gives 200 layers. A negative result is
			// clamped to 0 below, and an empty models list makes Max throw.
			var maxTotalLayers =
				(short) (models.Max(m => Math.Round(Math.Round(m.UpperLimitZ() - deltaZ, 4) / SupportConfig.SliceThickness)));
			maxTotalLayers = Math.Max(maxTotalLayers, (short) 0);
			var tmpResult = new List<List<T7hRJUyyggHKuFCM5k3.LayerHeightSource>>();

			// Lists are added in completion order, not model order. Callers only merge all lists
			// per layer, so order does not matter. A list may be shorter than slices, hence the
			// Count checks at the call sites.
			Parallel.ForEach(bundlesLayers, slice =>
			{
				var resultList = new List<T7hRJUyyggHKuFCM5k3.LayerHeightSource>();

				int i;
				for (i = 0; i < maxTotalLayers; i++)
				{
					float z;

					// Layer 0 is centred on half of the first span; later layers are one slice
					// apart. With deltaZ 0.15 and thickness 0.05, layer 0 is sampled at 0.075 and
					// layer 1 at 0.175.
					if (i == 0)
						z = (SupportConfig.SliceThickness + deltaZ) / 2;
					else
						z = deltaZ + (float)i * SupportConfig.SliceThickness;

					resultList.Add(slice.krEmau1QJUD(z - SupportConfig.SliceThickness / 2, false));
				}

				lock (tmpResult)
				{
					tmpResult.Add(resultList);
				}
			});

			return tmpResult;
		}

		private IList<T7hRJUyyggHKuFCM5k3.LayerHeightSource> ApplyBottomSpacing(IList<T7hRJUyyggHKuFCM5k3.LayerHeightSource> support, IReadOnlyList<List<List<LongPair>>> modelContours, int i)
		{
			// Works on the support list in place and returns it. Layers below index 0 are skipped,
			// so low layers get less bottom spacing.
			for (int n = 1; n <= SupportConfig.SB_VerticalSpaceBottom; n++)
			{
				int index = i - n;
				if (index >= 0)
				{
					support[i].SetPolygons(PolygonOps.IntersectionHelper
						.Difference(support[i].GetPolygons(), PolygonOperations.PolygonExtensions.OffsetPaths(modelContours[index],
								1e7,
								JoinKind.JoinKind.Miter),
							FillKind.ClipFillType.YQhNwfkDYqu,
							FillKind.ClipFillType.YQhNwfkDYqu));
				}
			}

			return support;
		}
	}
}
