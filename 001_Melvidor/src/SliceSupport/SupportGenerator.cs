/*
 * Abstract support generator that turns pre-sliced layers into the per-layer geometry that
 * concrete subclasses use to place supports. SliceModel stores the configuration and fills every
 * cached array: layer data, outlines widened by the horizontal support spacing, support polygons,
 * per-layer overhang areas, bridges and extra regions. Subclasses supply the offset,
 * bridge-building and automatic-support steps and read these caches through the accessors.
 * SliceModel must run first, because FindLayerIndex and ClipLowerLayer read arrays it creates and
 * index them by layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BottomLists;
using Melvidor.Data;
using Melvidor.Support.Fdm;

namespace SliceSupport;

public abstract class SupportGenerator
{
    /// <summary>
    /// Holds one entry per pre-sliced layer, at the same index as the input array.
    /// </summary>
    private LayerModel.LayerData[] layers;
    
    private PolygonSets.PolygonSet[] supportPolygons;

    private float layerThickness;

    private Melvidor.Configuration.Configuration configuration;

    /// <summary>
    /// Entry 0 is an empty set; each later entry keeps only the area of a layer that is not over
    /// the layer below it.
    /// </summary>
    private LayerModel.LayerData[] offsetLayers;

    private List<Bottom>[] bottomSupports;
    
    private List<BottomRegistry> supportEntries;

    /// <summary>
    /// Each entry lists every bridge from every region of that layer.
    /// </summary>
    private List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge>[] bridges;

    private PolygonSets.PolygonSet[] extraRegions;

    /// <summary>
    /// Implemented by subclasses to widen or shrink a polygon set.
    /// </summary>
    public abstract PolygonSets.PolygonSet ApplyPolygonOffset(PolygonSets.PolygonSet polygons);

    internal abstract void BuildBridges();

    /// <summary>
    /// Implemented by subclasses; the ring output is a per-layer array of polygon sets.
    /// </summary>
    internal abstract List<SupportCore.SupportBase> AutomaticSupport(bool isDual, int supportAngleThreshold, bool pyramidSupport, bool antiWarpingRingEnabled, Action<int> progressChanged, CancellationToken cancellationToken, out PolygonSets.PolygonSet[] ring, bool supportFromPlate);

    internal LayerModel.LayerData[] GetLayers()
    {
        return layers;
    }

    private void SetLayers(LayerModel.LayerData[] value)
    {
        layers = value;
    }

    public PolygonSets.PolygonSet[] GetSupportPolygons()
    {
        return supportPolygons;
    }

    private void SetSupportPolygons(PolygonSets.PolygonSet[] value)
    {
        supportPolygons = value;
    }

    internal float LayerThickness
    {
        get
        {
            return layerThickness;
        }
        private set
        {
            layerThickness = value;
        }
    }

    internal Melvidor.Configuration.Configuration GetConfiguration()
    {
        return configuration;
    }

    private void SetConfiguration(Melvidor.Configuration.Configuration value)
    {
        configuration = value;
    }

    internal LayerModel.LayerData[] GetOffsetLayers()
    {
        return offsetLayers;
    }

    private void SetOffsetLayers(LayerModel.LayerData[] value)
    {
        offsetLayers = value;
    }

    /// <summary>
    /// Bottom supports and support entries are the only state here with internal setters, so code
    /// outside SliceModel fills them.
    /// </summary>
    internal List<Bottom>[] GetBottomSupports()
    {
        return bottomSupports;
    }

    internal void SetBottomSupports(List<Bottom>[] value)
    {
        bottomSupports = value;
    }

    internal List<BottomRegistry> GetSupportEntries()
    {
        return supportEntries;
    }

    internal void SetSupportEntries(List<BottomRegistry> value)
    {
        supportEntries = value;
    }

    internal List<Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge>[] Bridges
    {
        get
        {
            return bridges;
        }
        private set
        {
            bridges = value;
        }
    }

    internal PolygonSets.PolygonSet[] GetExtraRegions()
    {
        return extraRegions;
    }

    private void SetExtraRegions(PolygonSets.PolygonSet[] value)
    {
        extraRegions = value;
    }

    internal bool SliceModel(ContourSlicing.SliceLayer[] preSlicedModel, Melvidor.Configuration.Configuration configuration, CancellationToken cancellationToken, Action<int> reportProgress)
    {
        LayerThickness = configuration.SliceThickness;
        SetConfiguration(configuration);
        // The factor 10000000 matches the scaling applied to the spacing distances below, so every
        // buffer amount uses the same polygon unit.
        float clearOffset = App.CircleGeometry.CircleMath.GetCotangentScale(86f, GetConfiguration().SliceThickness) * 10000000f;
        var options = ParallelLinqExtensions.ParallelQueryExtensions.CreateParallelOptions(cancellationToken);
        int progressStep = 1;
        // Both parallel loops report once per layer, so the total is twice the layer count; with
        // 50 layers each report adds 1%.
        int totalProgress = 2 * preSlicedModel.Length;
        SetLayers(new LayerModel.LayerData[preSlicedModel.Length]);
        PolygonSets.PolygonSet[] modelWithOffset = new PolygonSets.PolygonSet[GetLayers().Length];
        PolygonSets.PolygonSet[] modelWithOffsetOverhang = new PolygonSets.PolygonSet[GetLayers().Length];
        // Shrinkage compensation is subtracted from the spacing before scaling; for example, 0.5
        // spacing with 0.1 compensation gives 0.4 × 10000000 = 4000000 units.
        float offset = (GetConfiguration().SB_HorizontalSpace - GetConfiguration().ShrinkageCompensation) * 10000000f;
        float offsetOverhang = (GetConfiguration().SB_HorizontalSpaceOverhang - GetConfiguration().ShrinkageCompensation) * 10000000f;

        // Each iteration writes only its own index, which is why the three arrays are allocated to
        // full length beforehand.
        Parallel.For(0, preSlicedModel.Length, options, i =>
            {
                options.CancellationToken.ThrowIfCancellationRequested();
                GetLayers()[i] = new LayerModel.LayerData(preSlicedModel[i].GetLayerIndex(), preSlicedModel[i].LayerHeight, preSlicedModel[i].GetFillArea());
                modelWithOffset[i] = Geometry.Polygons.PolygonExtensions.Buffer(GetLayers()[i].Outline, offset, Printing.Plates.PlateShape.Square);
                modelWithOffsetOverhang[i] = Geometry.Polygons.PolygonExtensions.Buffer(GetLayers()[i].Outline, offsetOverhang, Printing.Plates.PlateShape.Square);
                options.CancellationToken.ThrowIfCancellationRequested();
                reportProgress.Invoke((int)(((float)progressStep / totalProgress) * 100));
                progressStep++;
            }
        );

        SetSupportPolygons(ToolPathLib.ModelOffsetter.OffsetModelsInParallel(modelWithOffset, modelWithOffsetOverhang, GetConfiguration().SB_VerticalSpaceBottom, GetConfiguration().SB_VerticalSpaceTop, GetConfiguration().SimplifyPolygonSupport));
        SetOffsetLayers(new LayerModel.LayerData[GetLayers().Length]);
        // The first layer has nothing below it, so it gets an empty overhang set.
        GetOffsetLayers()[0] = new LayerModel.LayerData(GetLayers()[0].LayerIndex, GetLayers()[0].LayerHeight, new PolygonSets.PolygonSet(0));

        // The loop starts at 1 because each step reads layer i − 1.
        Parallel.For(1, GetLayers().Length, options, i =>
            {
                options.CancellationToken.ThrowIfCancellationRequested();
                // Subtracting the layer below leaves the newly exposed area. Shrinking that area
                // by clearOffset and then growing it back removes slivers narrower than about
                // twice clearOffset, while larger shapes keep roughly their size.
                var t = Geometry.Polygons.PolygonExtensions.Buffer(Geometry.Polygons.PolygonExtensions.Buffer(Geometry.Polygons.PolygonExtensions.Difference(GetLayers()[i].Outline, GetLayers()[i - 1].Outline, Clipper2Lib.FillRule.NonZero), -clearOffset, Printing.Plates.PlateShape.Miter), clearOffset, Printing.Plates.PlateShape.Miter);
                GetOffsetLayers()[i] = new LayerModel.LayerData(GetLayers()[i].LayerIndex, GetLayers()[i].LayerHeight, t);
                options.CancellationToken.ThrowIfCancellationRequested();
                reportProgress.Invoke((int)(((float)progressStep / totalProgress) * 100));
                progressStep++;
            }
        );

        // BuildBridges runs before the bridge lists are read from the pre-sliced regions, so those
        // lists are collected only after the subclass step.
        BuildBridges();
        Bridges = preSlicedModel.Select(p => p.GetRegions().SelectMany(pp => pp.Bridges.Bridges).ToList()).ToArray();

        SetExtraRegions(preSlicedModel.Select(p => p.GetExtraRegion()).ToArray());

        return true;
    }

    /// <summary>
    /// Picks the layer whose height is closest to Z − 0.0001; on a tie Aggregate keeps the later
    /// layer. With heights 0.2 and 0.4 and Z = 0.3, the distances are 0.0999 and 0.1001, so index 0
    /// is chosen. It is returned only if within one slice thickness of Z, otherwise null. An empty
    /// layer array makes Aggregate throw.
    /// </summary>
    internal int? FindLayerIndex(Point3 point)
    {
        var aggregate = GetLayers().Select((l, index) => new { ModelLayer = l, Index = index})
            .Aggregate((l1, l2) => Math.Abs(l1.ModelLayer.LayerHeight - (point.Z - 0.0001)) < Math.Abs(l2.ModelLayer.LayerHeight - (point.Z - 0.0001)) ? l1 : l2);
                            
        if (Math.Abs(aggregate.ModelLayer.LayerHeight - point.Z) < GetConfiguration().SliceThickness)
	        return aggregate.Index;

        return null;
    }

    internal virtual PolygonSets.PolygonSet ClipLowerLayer(int layerToProcessIndex, ref PolygonSets.PolygonSet modelLayerBefore, PolygonSets.PolygonSet lowerLayer, Action onOverlap)
    {
        // The layer checked is SB_VerticalSpaceTop + 1 above the current one, for example 10 + 2 +
        // 1 = 13; that index must exist in Bridges.
        var topLayerIndex = layerToProcessIndex + GetConfiguration().SB_VerticalSpaceTop + 1;
        var topLayer = PolygonGeometry.PolygonExtensions.ToPaths(Bridges[topLayerIndex].Where(p => p.IsEnabled).SelectMany(p => p.Outline));

        // Enabled bridge outlines and the extra region are each widened by 100000 units before
        // intersecting, so only bridge area near the extra region remains.
        topLayer = Geometry.Polygons.PolygonExtensions.Intersect(Geometry.Polygons.PolygonExtensions.Buffer(topLayer, 100000d, Printing.Plates.PlateShape.Miter), Geometry.Polygons.PolygonExtensions.Buffer(GetExtraRegions()[topLayerIndex], 100000d, Printing.Plates.PlateShape.Miter), Clipper2Lib.FillRule.NonZero);

        // Overwrites the caller's modelLayerBefore through ref: first restricted to that area,
        // then stripped of this layer's support polygons.
        modelLayerBefore = Geometry.Polygons.PolygonExtensions.Intersect(modelLayerBefore, topLayer, Clipper2Lib.FillRule.NonZero);
        modelLayerBefore = Geometry.Polygons.PolygonExtensions.Difference(modelLayerBefore, GetSupportPolygons()[layerToProcessIndex], Clipper2Lib.FillRule.NonZero);

        // onOverlap runs whenever the union of lowerLayer and the clipped modelLayerBefore has
        // positive area.
        if (PolygonGeometry.PolygonExtensions.Area(Geometry.Polygons.PolygonExtensions.Union(lowerLayer, modelLayerBefore, Clipper2Lib.FillRule.NonZero)) > 0) onOverlap();
        
        // The result is lowerLayer with the clipped region removed.
        lowerLayer = Geometry.Polygons.PolygonExtensions.Difference(lowerLayer, modelLayerBefore, Clipper2Lib.FillRule.NonZero);

        return lowerLayer;
    }
}
