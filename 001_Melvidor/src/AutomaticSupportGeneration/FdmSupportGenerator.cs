/*
 * Builds FDM support regions for a sliced model, using layer data, support polygons and bridge
 * lists kept in base-class state. AutomaticSupport merges per-layer support areas through a
 * layer-merging generator, walks the merged layers from top to bottom to group touching polygons
 * into stacks, then finishes each stack in parallel. Progress reports go through one locked
 * counter that all steps share. BuildBridges splits layers into bottoms and groups them into
 * registries stored in base-class state. GenerateSupportLayers turns one registry into per-layer
 * support outlines, growing downward from its highest bottom.
 */
using Clipping;
using PolygonSets;
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using AntiWarpingRings;
using BottomLists;
using Collision;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using LayerMerging;
using LayerModel;
using ParallelLinqExtensions;
using PathOffset;
using PolygonGeometry;
using Printing.Plates;
using SupportCore;
using Melvidor.Configuration;
using Melvidor.Support.Fdm;
using Bridge = Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge;

namespace AutomaticSupportGeneration;

internal class FdmSupportGenerator : SliceSupport.SupportGenerator
{
	/// <summary>
	/// Bottoms with more area than this, and a high enough area-to-perimeter ratio, become a
	/// standalone support entry.
	/// </summary>
	private readonly int minimumBridgeArea;

	private readonly double minimumAreaToPerimeterRatio;

	/// <summary>
	/// Bottoms with more area than this become a standalone entry whatever their shape.
	/// </summary>
	private readonly int largeBridgeArea;

	private Configuration configuration;

	private Polygon2 plateOutline;

	public FdmSupportGenerator(Configuration configuration, Polygon2 plateOutline)
	{
		minimumBridgeArea = 30;
		minimumAreaToPerimeterRatio = 0.5;
		largeBridgeArea = 300;
		this.configuration = configuration;
		this.plateOutline = plateOutline;
	}

	/// <summary>
	/// Returns one support stack per connected group of merged support polygons. ring receives the
	/// anti-warping ring layers produced by MergeLayers.
	/// </summary>
	internal override List<SupportBase> AutomaticSupport(bool isDual, int supportAngleThreshold, bool pyramidSupport, bool antiWarpingRingEnabled, Action<int> progressChanged, CancellationToken cancellationToken, out PolygonSet[] ring, bool supportFromPlate)
	{
		PolygonSet[] model = GetLayers().Select((LayerData x) => x.Outline).ToArray();
		if (cancellationToken.IsCancellationRequested)
		{
			throw new OperationCanceledException();
		}
		AntiWarpingRingBuilder supportAntiWarpingRingGenerator = new AntiWarpingRingBuilder(configuration, antiWarpingRingEnabled, new PolygonSet(0) { plateOutline }, model);
		SupportLayerMerging.SupportGenerator automaticSupportGenerator = new SupportLayerMerging.SupportGenerator(model, configuration, supportAngleThreshold, plateOutline, supportAntiWarpingRingGenerator, true, pyramidSupport);
		object progressCounterLock = new object();
		int counter = 0;
		// Progress is measured in units of eight per layer. For example, 100 layers give 800
		// units, so every 8 units reported raise the percentage by one.
		int totalCount = 8 * GetLayers().Length;
		int lastProgress = 0;
		// Serialised by progressCounterLock because the parallel stack merge below reports from
		// several threads. A percentage is raised only when it grows, so callers never see it go
		// back.
		Action<int> increaseProgressInt = delegate(int i)
		{
			lock (progressCounterLock)
			{
				int progress = (counter += i) * 100 / totalCount;
				if (progress > lastProgress)
				{
					progressChanged(lastProgress = progress);
				}
			}
		};
		Action increaseProgress = delegate
		{
			increaseProgressInt(1);
		};
		// Only enabled bridges count. Each slice's bridge outlines are flattened into one path set
		// per layer.
		PolygonSet[] bridgesPolys = Bridges.Select((List<Bridge> slice) => slice.Where((Bridge p) => p.IsEnabled).SelectMany((Bridge p) => p.Outline).ToPaths()).ToArray();
		PolygonSet[] mergedLayerPolys = automaticSupportGenerator.MergeLayers(GetSupportPolygons(), bridgesPolys, increaseProgress, cancellationToken, out ring, supportFromPlate);
		int lastIdx = mergedLayerPolys.Length - 1;
		// The topmost merged layer seeds the stacks, one stack per separate polygon in it.
		List<LayerMerging.LayerStack> supportStructures = mergedLayerPolys[lastIdx].SplitIntoPolygons().Select((PolygonSet p) => new LayerMerging.LayerStack(new List<LayerData>
		{
			new LayerData(GetLayers()[lastIdx].LayerIndex, GetLayers()[lastIdx].LayerHeight, p)
		})).ToList();
		int mergeStepCount;
		// Walks downward so that each polygon on layer i can join the stacks that already hold
		// layer i + 1.
		for (int i = mergedLayerPolys.Length - 2; i >= 0; i--)
		{
			foreach (PolygonSet polygon in mergedLayerPolys[i].SplitIntoPolygons())
			{
				List<LayerMerging.LayerStack> matchingStacks = supportStructures.Where((LayerMerging.LayerStack s) => s.Polygons.Where((LayerData l) => l.LayerIndex == i + 1).Any((LayerData l) => l.Outline.Union(polygon.Buffer(10000000, PlateShape.Round), Clipper2Lib.FillRule.NonZero).Any())).ToList();
				LayerMerging.LayerStack supportStructure = new LayerMerging.LayerStack(new List<LayerData>());
				// Every matching stack is folded into the new stack and dropped from the list, so
				// a polygon touching several stacks joins them into one.
				supportStructures.Add(supportStructure);
				if (matchingStacks.Any())
				{
					foreach (LayerMerging.LayerStack structure in matchingStacks)
					{
						supportStructure.MergeFrom(structure);
						supportStructures.Remove(structure);
					}
				}
				supportStructure.AddNewLayer(polygon, i, GetLayers()[i].LayerHeight);
				if (cancellationToken.IsCancellationRequested)
				{
					throw new OperationCanceledException();
				}
			}
			increaseProgressInt(4);
		}
		mergeStepCount = 0;
		PolygonSet[] ringLocal = ring;
		// When supports may only rise from the plate, each layer is intersected with the running
		// result of the layers below. This keeps an area on layer j only where every layer from 0
		// to j covers it, smoothed at each step.
		PolygonSet[] modelExcludedArea = System.Linq.Enumerable.ToArray(GetSupportPolygons());
		if (supportFromPlate)
		{
			for (int j = 1; j < modelExcludedArea.Length; j++)
			{
				modelExcludedArea[j] = modelExcludedArea[j - 1].Intersect(modelExcludedArea[j], Clipper2Lib.FillRule.NonZero).Smooth(configuration.SimplifyPolygonSupport * 10000000f);
			}
		}
		PolygonSet[] supportModelMask = automaticSupportGenerator.ComputeSupportBase(mergedLayerPolys);
		// Each stack is processed on its own. The arrays from the outer scope are only read here,
		// and writes go to the stack itself or to the locked progress state.
		ParallelQueryExtensions.AsParallelWithOptionalOrdering(supportStructures, false).WithCancellation(cancellationToken).ForAll(delegate(LayerMerging.LayerStack ss)
		{
			cancellationToken.ThrowIfCancellationRequested();
			// The array is sized to the whole model and filled only at this stack's layers, so
			// every other index stays null.
			PolygonSet[] structureLayers = new PolygonSet[model.Length];
			foreach (LayerData item in ss.Polygons)
			{
				structureLayers[item.LayerIndex] = item.Outline;
			}
			PolygonSet[] mergedLayers = automaticSupportGenerator.MergeLayersAsync(structureLayers, modelExcludedArea, supportModelMask, ringLocal, delegate
			{
				lock (progressCounterLock)
				{
					int completed = counter + ++mergeStepCount / supportStructures.Count;
					int progress = completed * 100 / totalCount;
					if (progress > lastProgress)
					{
						progressChanged(lastProgress = progress);
					}
				}
			}, cancellationToken);
			// The stack's layers are replaced by one entry per merged index. Supports keeps the
			// stack's pre-merge outline for that layer, which may be null.
			ss.Polygons = mergedLayers.Select((PolygonSet s, int i) => new LayerData(i, GetLayers()[i].LayerHeight, s)
			{
				Supports = structureLayers[i]
			}).ToList();
		});
		return new List<SupportBase>(supportStructures);
	}

	public List<LayerData> GenerateSupportLayers(BottomRegistry bottomRegistry, bool enlargeSupport, float smoothing, CancellationToken cancellationToken, Action progress)
	{
		// The highest support layer sits SB_VerticalSpaceTop layers below the last bottom's layer.
		// For example, a last bottom at index 20 with a gap of 2 gives top layer 17 and an array
		// of 18 entries. A negative result returns null.
		int topLayerIndex = bottomRegistry.Bottoms.Last().Index - 1 - GetConfiguration().SB_VerticalSpaceTop;
		if (topLayerIndex < 0)
		{
			return null;
		}
		LayerData[] supportLayers = new LayerData[topLayerIndex + 1];
		// The bottoms are consumed from the end of the list as the layer index falls, so the list
		// must be ordered by ascending Index.
		int bottomIndex = bottomRegistry.Bottoms.Count - 1;
		PolygonSet emptyPolygon = new PolygonSet(0);
		float r = configuration.SB_HorizontalSpace - configuration.ShrinkageCompensation;
		PolygonOffsetter supportEnlargeProcessor = new PolygonOffsetter(configuration.SS_Enlarge, 1.5 * configuration.SS_Enlarge, r);
		for (int layerIndex = topLayerIndex; layerIndex >= 0; layerIndex--)
		{
			PathBuilder supportBuilder = new PathBuilder();
			PathBuilder bottomBuilder = new PathBuilder();
			// Each layer starts from the smoothed outline of the layer above it, so support
			// carries downward once it has begun.
			if (layerIndex != topLayerIndex && supportLayers[layerIndex + 1].Outline.Count > 0)
			{
				supportBuilder.AddPolygon(supportLayers[layerIndex + 1].Outline.Smooth(smoothing));
			}
			// Adds every bottom whose target layer, its Index minus one minus the top gap, is this
			// layer. Enlarged bottoms are offset against this layer's model outline.
			while (bottomIndex >= 0 && bottomRegistry.Bottoms[bottomIndex].Index - 1 - GetConfiguration().SB_VerticalSpaceTop == layerIndex)
			{
				PolygonSet bottomSlices = bottomRegistry.Bottoms[bottomIndex].Slices;
				if (enlargeSupport)
				{
					bottomSlices = supportEnlargeProcessor.OffsetPolygon(bottomSlices, GetLayers()[layerIndex].Outline);
				}
				supportBuilder.AddPolygon(bottomSlices);
				bottomBuilder.AddPolygon(bottomSlices);
				bottomIndex--;
			}
			PolygonSet layerPolygon = new PolygonSet(0);
			supportBuilder.Execute(Clipper2Lib.ClipType.Difference, layerPolygon, Clipper2Lib.FillRule.NonZero);
			// Model material on this layer is cut out before the lower-layer clipping.
			layerPolygon = layerPolygon.Difference(GetLayers()[layerIndex].Outline, Clipper2Lib.FillRule.NonZero);
			layerPolygon = ClipLowerLayer(layerIndex, ref emptyPolygon, layerPolygon, progress);
			supportLayers[layerIndex] = new LayerData(layerIndex, GetLayers()[layerIndex].LayerHeight, layerPolygon);
			// Supports holds only the bottoms added on this layer, not the outline carried down
			// from above.
			bottomBuilder.Execute(Clipper2Lib.ClipType.Difference, supportLayers[layerIndex].Supports, Clipper2Lib.FillRule.NonZero);
			if (cancellationToken.IsCancellationRequested)
			{
				throw new OperationCanceledException();
			}
		}
		// Each index touches only its own entry, so the final subtraction runs in parallel after
		// the sequential top-down pass.
		Parallel.For(0, supportLayers.Length, delegate (int i)
		{
			supportLayers[i].Outline = ApplyPolygonOffset(supportLayers[i].Outline?.Difference(GetSupportPolygons()[i], Clipper2Lib.FillRule.NonZero));
			supportLayers[i].Supports = ApplyPolygonOffset(supportLayers[i].Supports?.Difference(GetSupportPolygons()[i], Clipper2Lib.FillRule.NonZero));
		});
		return supportLayers.ToList();
	}

	internal override void BuildBridges()
	{
		CollectBottoms();
		SetSupportEntries(new List<BottomRegistry>());
		// Layer 0 never starts an entry. Every bottom on a later layer that is not yet processed
		// either forms its own entry or starts an upward chain.
		for (int i = 1; i < GetBottomSupports().Length; i++)
		{
			for (int j = 0; j < GetBottomSupports()[i].Count; j++)
			{
				if (GetBottomSupports()[i][j].IsProcessed)
				{
					continue;
				}
				double area = GetBottomSupports()[i][j].Area;
				double perimeter = GetBottomSupports()[i][j].Perimeter;
				// Example: area 100 and perimeter 150 give a ratio of about 0.67, so the bottom
				// stands alone. Area 100 and perimeter 400 give 0.25, so it starts a chain.
				if (area > largeBridgeArea || (area > minimumBridgeArea && area / perimeter > minimumAreaToPerimeterRatio))
				{
					GetSupportEntries().Add(new BottomRegistry());
					GetSupportEntries().Last().Bottoms = new List<Melvidor.Support.Fdm.Bottom> { GetBottomSupports()[i][j] };
					GetBottomSupports()[i][j].IsProcessed = true;
					continue;
				}
				BottomRegistry bottomChain = BuildBottomChain(GetBottomSupports()[i][j], GetBottomSupports());
				if (bottomChain.Bottoms.Count > 0)
				{
					GetSupportEntries().Add(bottomChain);
				}
			}
		}
		foreach (BottomRegistry entry in GetSupportEntries())
		{
			// The first bottom of an entry is selected only when it does not intersect the offset
			// layer directly below it, so its Index must be at least 1.
			entry.Bottoms[0].IsSelected = !PolygonOverlap.PolygonsIntersect(entry.Bottoms[0].Slices, GetOffsetLayers()[entry.Bottoms[0].Index - 1].Outline);
		}
		RemoveSmallSupports();
	}

	private void CollectBottoms()
	{
		SetBottomSupports(new List<Melvidor.Support.Fdm.Bottom>[GetOffsetLayers().Length]);
		for (int i = 0; i < GetOffsetLayers().Length; i++)
		{
			// Each separate polygon of a layer becomes an unselected bottom tagged with that
			// layer's index.
			GetBottomSupports()[i] = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(GetOffsetLayers()[i].Outline.SplitIntoPolygons(), (PolygonSet b) => new Melvidor.Support.Fdm.Bottom(b, GetOffsetLayers()[i].LayerIndex)
			{
				IsSelected = false
			}));
		}
	}

	/// <summary>
	/// From each higher layer, takes the first unprocessed bottom that overlaps the last one taken
	/// and marks it processed. The chain stops at the first layer with no such bottom. The start
	/// bottom itself is not marked here.
	/// </summary>
	private BottomRegistry BuildBottomChain(Melvidor.Support.Fdm.Bottom start, List<Melvidor.Support.Fdm.Bottom>[] bottoms)
	{
		BottomRegistry result = new BottomRegistry();
		Melvidor.Support.Fdm.Bottom bottom = start;
		result.Bottoms.Add(bottom);
		for (int i = start.Index + 1; i < bottoms.Length; i++)
		{
			bool flag = false;
			for (int j = 0; j < bottoms[i].Count; j++)
			{
				if (!bottoms[i][j].IsProcessed && PolygonOverlap.AreOverlapping(bottom.MaxVertex, bottoms[i][j].MaxVertex, bottom.MinVertex, bottoms[i][j].MinVertex, bottom.Slices, bottoms[i][j].Slices))
				{
					result.Bottoms.Add(bottoms[i][j]);
					bottom = bottoms[i][j];
					flag = true;
					bottoms[i][j].IsProcessed = true;
					break;
				}
			}
			if (!flag)
			{
				break;
			}
		}
		return result;
	}

	private void RemoveSmallSupports()
	{
		double smallSupportArea = 10.0;
		// Iterates backward so that RemoveAt does not shift entries that have not yet been
		// checked. Only single-bottom entries under 10 units of area are dropped.
		for (int index = GetSupportEntries().Count - 1; index >= 0; index--)
		{
			if (GetSupportEntries()[index].Bottoms.Count == 1 && GetSupportEntries()[index].Bottoms[0].Area < smallSupportArea)
			{
				GetSupportEntries().RemoveAt(index);
			}
		}
	}

	/// <summary>
	/// Unions the given polygons with the plate outline.
	/// </summary>
	public override PolygonSet ApplyPolygonOffset(PolygonSet polygons)
	{
		return polygons.Union(new PolygonSet(0) { plateOutline }, Clipper2Lib.FillRule.NonZero);
	}
}
