/*
 * Turns per-layer infill regions into per-layer support layers. GenerateSupports picks the base
 * support areas, either from CalculateSupports or from the layer-merging generator. It then builds
 * three sets per layer from them: dense interface (BuildSupportInterface), an overhang contour
 * band (BuildContourInterface) and the support grid beneath upcoming interface (BuildSupportGrid).
 * Every helper reads progressSettings, which only GenerateSupports assigns, so they must run after
 * it starts. All offsets are configuration values multiplied by 10000000 before buffering.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AntiWarpingRings;
using App.CircleGeometry;
using App.Slicing.Session;
using Clipping;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Meshing;
using ParallelLinqExtensions;
using PolygonGeometry;
using PolygonSets;
using Printing.Plates;
using ShapeKinds;
using Slicer.Config;
using FdmSupportGeneration;
using TaskCancellationTokens;
using Melvidor.Threading.Enums;

namespace SingleExtruderSupports;

public class SupportGenerator : SupportGeneratorBase
{
	/// <summary>
	/// Created anew on each GenerateSupports call and shared with ReportLayerStep and all three
	/// Build helpers for AdvanceProgress; before the first call it is null.
	/// </summary>
	private PrintSettings3 progressSettings;

	/// <summary>
	/// Fixed at construction; it turns on both the interface recomputation in GenerateSupports and
	/// BuildContourInterface.
	/// </summary>
	private readonly bool hasOverhangContourOffset;

	public SupportGenerator(ISlicingSession session, ProgressReporting.ProgressReporter progressReporter)
		: base(session, progressReporter)
	{
		hasOverhangContourOffset = session.Configuration.SS_ContourOffsetOverhang > 0.0;
	}

	public override List<Layering.Layer> GenerateSupports(List<MeshTopology> meshes, IList<PrintInfill.InfillGenerator> infillLayers)
	{
		// Twelve progress steps are budgeted per layer; the step sizes used below are 1 or 2 per
		// layer.
		int num = 12 * infillLayers.Count;
		Host.ReportProgress(0, new ProgressTracking.ProgressEventArgs
		{
			State = StringResources.StringTable.GetMessage(33078),
			Current = 0,
			Total = num,
			Progress = 0
		});
		progressSettings = new PrintSettings3
		{
			ShellCount = 0,
			InfillPercent = 0,
			TopLayers = 0,
			BottomLayers = num,
			ProfileName = StringResources.StringTable.GetMessage(33078)
		};
		// Both branches yield one PolygonSet per infill layer; the fill-area branch runs in
		// parallel without ordering.
		PolygonSet[] array = ((Printer.Settings.Infill.Id == StringResources.StringTable.GetMessage(24916)) ? BuildLayerSupports(infillLayers) : (from p in infillLayers.AsParallelWithOptionalOrdering(preserveOrder: false)
			select p.GetFillArea()).ToArray());
		PolygonSet[] source;
		if (!Printer.Settings.AutomaticSupport)
		{
			// Without automatic support, model-supplied support polygons take precedence, falling
			// back to shell offsets when the data manager, model or result is null.
			source = Printer.DataManager?.GetPrintModel()?.GetSupportPolygons() ?? SupportGeneratorBase.ApplyShellOffsets(array, Printer.Configuration);
		}
		else
		{
			source = SupportGeneratorBase.ApplyShellOffsets(array, Printer.Configuration);
		}
		PolygonSet[] aS = source;
		PolygonSet[] supportAll;
		PolygonSet[] supportInterfaceAll;
		PolygonSet[] supportPriorityGrid;
		if (Printer.NeedsManualSupport())
		{
			supportAll = CalculateSupports(aS, out supportInterfaceAll, out supportPriorityGrid);
		}
		else
		{
			// The merging path needs the plate outline both as the boundary for the anti-warping
			// ring and for the merger itself.
			Polygon2 plateOutline = Printer.Printer.CreateDualBuildArea(Printer.Settings.PrintingProfile);
			AntiWarpingRingBuilder aRING = new AntiWarpingRingBuilder(Printer.Configuration, Printer.Settings.AntiWarpingRing, new PolygonSet { plateOutline }, array);
			SupportLayerMerging.SupportGenerator supportGenerator = new SupportLayerMerging.SupportGenerator(array, Printer.Configuration, Printer.Settings.Angle, plateOutline, aRING, true, true);
			CancellationTokenSource cancellationTokenSource = new TaskCancellationRegistry().CreateTokenSource(SolviTecTasks.Slicer);
			PolygonSet[] outlines = infillLayers.Select((PrintInfill.InfillGenerator p) => p.GetExtraRegion()).ToArray();
			// For each layer, collects the outlines of enabled bridges from all regions into one
			// path set, so bridges are treated as areas to support.
			IEnumerable<PolygonSet> bridges = infillLayers.Select((PrintInfill.InfillGenerator s) => s.GetRegions().SelectMany((zp) => zp.Bridges.Bridges.Where((p) => p.IsEnabled).SelectMany((p) => p.Outline).ToPaths()).ToPaths());
			// Produces the interface areas and, through the out parameter, the priority grid that
			// later clips BuildSupportInterface; the full support then builds on both plus the
			// computed base.
			supportInterfaceAll = supportGenerator.MergeLayers(outlines, bridges.ToArray(), new Action(ReportLayerStep), cancellationTokenSource.Token, out supportPriorityGrid, false);
			PolygonSet[] supportBase = supportGenerator.ComputeSupportBase(supportInterfaceAll);
			supportAll = supportGenerator.MergeLayersAsync(supportInterfaceAll, aS, supportBase, supportPriorityGrid, new Action(ReportLayerStep), cancellationTokenSource.Token);
		}
		if (hasOverhangContourOffset)
		{
			// Replaces the interface with each support layer minus the layer above grown by
			// SL_BottomContourShift, so only parts not covered from above remain; the top layer
			// keeps its whole area.
			supportInterfaceAll = System.Linq.ParallelEnumerable.ToArray(System.Linq.ParallelEnumerable.Select(supportAll.AsParallelWithOptionalOrdering(preserveOrder: true), (PolygonSet sl, int i) => sl.Difference((i < supportAll.Length - 1) ? supportAll[i + 1].Buffer(Printer.Configuration.SL_BottomContourShift * 10000000f) : new PolygonSet())));
		}
		PolygonSet[] supportInterface = BuildSupportInterface(supportInterfaceAll, supportAll, supportPriorityGrid);
		// Without an overhang offset, the contour interface comes from CircleMath.CreatePaths with
		// one entry per support layer, so indexing by layer stays valid in BuildSupportGrid and
		// below.
		PolygonSet[] supportContourInterface = (hasOverhangContourOffset ? BuildContourInterface(supportAll) : CircleMath.CreatePaths(supportAll.Length));
		List<PolygonSet> supportGrid = BuildSupportGrid(supportAll, supportInterface, supportContourInterface);
		List<Layering.Layer> result = System.Linq.ParallelEnumerable.ToList(System.Linq.ParallelEnumerable.Select(supportInterface.AsParallelWithOptionalOrdering(preserveOrder: false), delegate(PolygonSet cp, int i)
		{
			// Each Layer receives its index i directly because the parallel query does not
			// preserve order.
			Layering.Layer layer = new Layering.Layer(i);
			layer.SetInfillExtent(cp);
			layer.SetTravelExtent(supportContourInterface[i] ?? new PolygonSet());
			layer.SetSupportExtent(supportGrid[i]);
			// The outer extent is the combined support outline clipped to this layer's interface;
			// a null combination leaves it null.
			layer.SetOuterExtent(CombinePolygonGroups(supportAll[i])?.Intersect(cp));
			Host.AdvanceProgress(progressSettings, 1);
			return layer;
		}));
		Host.ReportProgress(0, new ProgressTracking.ProgressEventArgs
		{
			State = StringResources.StringTable.GetMessage(33078),
			Current = infillLayers.Count,
			Total = infillLayers.Count,
			Progress = 100
		});
		return result;
	}

	private void ReportLayerStep()
	{
		Host.AdvanceProgress(progressSettings, 1);
	}

	/// <summary>
	/// Each buffered layer is intersected with up to SS_Quantity-1 buffered layers above it, so
	/// interface appears only where support persists. The result is unioned back with the layer's
	/// own support and clipped to ring.
	/// </summary>
	private PolygonSet[] BuildSupportInterface(PolygonSet[] supportInterfaceAll, PolygonSet[] supportAll, PolygonSet[] ring)
	{
		int supportInterfaceLayers = Printer.Configuration.SS_Quantity;
		PolygonSet[] supportInterfaceWithOffset = System.Linq.ParallelEnumerable.ToArray(System.Linq.ParallelEnumerable.Select(supportInterfaceAll.AsParallelWithOptionalOrdering(preserveOrder: true), (PolygonSet layer, int i) => layer.Buffer(Printer.Configuration.SS_Flood * 10000000f)));
		return System.Linq.ParallelEnumerable.ToArray(System.Linq.ParallelEnumerable.Select(supportInterfaceWithOffset.AsParallelWithOptionalOrdering(preserveOrder: true), delegate(PolygonSet s, int i)
		{
			PolygonSet val = s;
			for (int j = 1; j < supportInterfaceLayers; j++)
			{
				// Neighbours stop before the last array element: with length 10 and SS_Quantity 3,
				// layer 7 uses only layer 8, and layer 9 none.
				if (i + j < supportInterfaceWithOffset.Length - 1)
				{
					val = val.Intersect(supportInterfaceWithOffset[i + j]).OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset);
				}
			}
			val = val.Union(supportAll[i]).OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset);
			Host.AdvanceProgress(progressSettings, 2);
			// A null ring array leaves the intersect argument null.
			return val.Intersect(ring?[i]);
		}));
	}

	/// <summary>
	/// Builds a band along the inner side of each support outline where it overhangs the layer
	/// above, then unions it with the layer's support; a layer without overhang yields an empty
	/// set, not its support.
	/// </summary>
	private PolygonSet[] BuildContourInterface(PolygonSet[] supportAll)
	{
		return System.Linq.ParallelEnumerable.ToArray(System.Linq.ParallelEnumerable.Select(supportAll.AsParallelWithOptionalOrdering(preserveOrder: false), delegate(PolygonSet s, int i)
		{
			PolygonSet shiftedAbove = ((i < supportAll.Length - 1) ? supportAll[i + 1].Buffer(Printer.Configuration.SL_OverhangingContourShift * 10000000f) : new PolygonSet());
			PolygonSet overhang = s.Difference(shiftedAbove);
			if (!System.Linq.Enumerable.Any(overhang))
			{
				return new PolygonSet();
			}
			overhang = overhang.Buffer(10000000.0);
			// With SS_ContourOffset 0.4 and SS_ContourOffsetOverhang 0.2, c is 1.0 × 10000000, and
			// the outline below is inset by half of that.
			double c = (2f * Printer.Configuration.SS_ContourOffset + Printer.Configuration.SS_ContourOffsetOverhang) * 10000000.0;
			PolygonSet insetOutline = supportAll[i].Buffer((0.0 - c) / 2.0);
			// Appending each polygon's first point closes it when used as an open path, so the
			// clip can keep partial runs of the outline.
			insetOutline = insetOutline.Where((Polygon2 p) => p.Any()).Select((Polygon2 p) => p.Concat(new Polygon2 { p.First() }).ToPath()).ToPaths();
			PathBuilder pathBuilder = new PathBuilder();
			pathBuilder.AddOpenSubject(insetOutline);
			pathBuilder.AddClip(overhang);
			// Open-path intersection keeps only the parts of the inset outline that lie within the
			// overhanging region found above. The result is written back into insetOutline.
			pathBuilder.ExecuteOpen(Clipper2Lib.ClipType.Intersection, new PolygonSet(), insetOutline);
			// The clipped open runs are widened by c with butt ends, turning the overhanging
			// outline segments back into areas.
			overhang = ClipEngine.Offset(insetOutline, c, PlateShape.Square, ShapeKind.OpenButt, 2.0);
			return overhang.Union(supportAll[i]);
		}));
	}

	/// <summary>
	/// Marks where this layer's support lies under interface or contour interface of the next
	/// SG_Quantity layers, minus this layer's own interface, so the grid supports upcoming dense
	/// areas.
	/// </summary>
	private List<PolygonSet> BuildSupportGrid(PolygonSet[] supportAll, PolygonSet[] supportInterfaceArr, PolygonSet[] supportContourInterface)
	{
		int supportGridLayers = Printer.Configuration.SG_Quantity;
		return System.Linq.ParallelEnumerable.ToList(System.Linq.ParallelEnumerable.Select(supportAll.AsParallelWithOptionalOrdering(preserveOrder: false), delegate(PolygonSet s, int i)
		{
			PathBuilder pathBuilder = new PathBuilder();
			PolygonSet val = new PolygonSet();
			// Layers past the array end are skipped, so near the top the union covers fewer layers
			// or is empty.
			for (int j = 1; j <= supportGridLayers; j++)
			{
				if (i + j < supportInterfaceArr.Length)
				{
					pathBuilder.AddClip(supportInterfaceArr[i + j]);
					pathBuilder.AddClip(supportContourInterface[i + j]);
				}
			}
			pathBuilder.Execute(Clipper2Lib.ClipType.Union, val);
			val = val.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset);
			pathBuilder.Clear();
			pathBuilder.AddSubject(val);
			pathBuilder.AddClip(supportAll[i]);
			pathBuilder.Execute(Clipper2Lib.ClipType.Intersection, val);
			val = val.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset);
			pathBuilder.Clear();
			pathBuilder.AddSubject(val);
			pathBuilder.AddClip(supportInterfaceArr[i]);
			pathBuilder.AddClip(supportContourInterface[i]);
			// Removing the current layer's interface and contour areas keeps the grid from
			// overlapping what this layer already prints densely.
			pathBuilder.Execute(Clipper2Lib.ClipType.Difference, val);
			val = val.OffsetBy(SimplifyTolerance, Printer.Configuration.SL_ContourOffset);
			Host.AdvanceProgress(progressSettings, 1);
			return val;
		}));
	}
}
