/*
 * Builds the raft's interface, base and base-outline layers in two stages. A seed stage offsets
 * outline polygons, cleans them, clips them to the print area and wraps them as a layer at a given
 * height. A fill stage turns a seed's contours into infill islands with a chosen spacing and
 * rotation, optionally shrinking each island. RaftSeedBuilder drives both stages and stores the
 * results in the builder's fields, and each Assign call needs the seed from its matching Build
 * call first.
 */
using ClipKind;
using PolyKind;
using LongGeometry;
using System;
using System.Collections.Generic;
using System.Linq;
using ChainJoinMode = FillKind.ClipFillType;
using LegacyClipping;
using InfillLayers;
using ClipJoinType = JoinKind.JoinKind;
using PolygonOperations;
using Melvidor.Classic.Configuration;

namespace RaftGeneration
{
  public partial class RaftBuilder
  {
    /// <summary>
    /// Clip region for every seed layer; any part of the offset outlines outside it is cut away.
    /// </summary>
    private List<LongPair> printArea;

    private LayerInfillBuilder raftInterface;

    private LayerInfillBuilder raftBase;

    private LayerInfillBuilder raftBaseOutline;

    private readonly PrintSettings printSettings;

    private readonly Configuration configuration;

    public LayerInfillBuilder GetRaftInterface() => raftInterface;

    public LayerInfillBuilder GetRaftBase() => raftBase;

    public LayerInfillBuilder GetRaftBaseOutline() => raftBaseOutline;

    public RaftBuilder(Configuration config, List<LongPair> area, PrintSettings settings)
    {
      configuration = config;
      printArea = area;
      printSettings = settings;
    }

    /// <summary>
    /// contourOffset is multiplied by 1e7 before offsetting, so an offset of 0.5 moves the outlines
    /// by 5,000,000 coordinate units.
    /// </summary>
    private LayerInfillBuilder CreateSeedLayer(List<List<LongPair>> outlines, double contourOffset, float height, ClipJoinType joinType = ClipJoinType.Round) {
      double limit = 2e6;
      List<List<LongPair>> offsetPaths = new List<List<LongPair>>();
      OffsetEngine offsetter = new OffsetEngine(limit, limit);
      offsetter.AddPaths(outlines, joinType, PathFlag.ClosedPolygon);
      offsetter.Execute(ref offsetPaths, contourOffset * 1e7);
      PolygonCleaner.Clean(offsetPaths, configuration.SimplifyDistanceContour * 1e7f, configuration.SL_ContourOffset, false);
      List<List<LongPair>> subject = offsetPaths;
      List<List<LongPair>> clip = new List<List<LongPair>>();
      // An even-odd intersection with the single print-area polygon keeps only the parts of the
      // offset outlines that lie inside it.
      clip.Add(printArea);
      offsetPaths = PolygonExtensions.Intersect(subject, clip, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
      LayerInfillBuilder layer = new LayerInfillBuilder(height, configuration, printSettings);
      layer.afErrphHeyE(offsetPaths);
      return layer;
    }

    /// <summary>
    /// Fills the seed's contours through InfillGenerator.Fill and keeps the seed's Z. When
    /// offsetIslands is set and islands exist, it then shrinks every island by contourAirGap in
    /// parallel.
    /// </summary>
    protected LayerInfillBuilder CreateInfillSet(LayerInfillBuilder source, float contourAirGap, float increment, float rotation, bool offsetIslands = false, float extraOffset = 0f, bool isBase = false, bool connect = true) {
      OffsetContext context = new OffsetContext();
      context.contourAirGap = contourAirGap;
      context.Builder = this;
      LayerInfillBuilder filled = new LayerInfillBuilder(source.Z, configuration, printSettings);
      filled.SetLayers(InfillGenerator.Fill(source.WSLrrmngyjy(), increment, connect, rotation, context.contourAirGap, context.contourAirGap + extraOffset, configuration, false, isBase));
      LayerInfillBuilder result = filled;
      if (offsetIslands) {
        List<InfillIsland> islands = result.GetLayers();
        if (islands == null) {} else {
          // This can run in parallel because ApplyOffset writes only to the island it is given and
          // otherwise only reads shared settings.
          islands.AsParallel().ForAll(context.ApplyOffset);
        }
      }
      return result;
    }

    protected virtual LayerInfillBuilder CreateRaftInterface(LayerInfillBuilder seed) {
      return CreateInfillSet(seed, 0, configuration.RS_Increment, configuration.RS_InfillRotate);
    }

    protected virtual LayerInfillBuilder CreateRaftBase(LayerInfillBuilder seed) {
      return CreateInfillSet(seed, 0, configuration.RG_Increment, configuration.RG_InfillRotate);
    }

    protected virtual LayerInfillBuilder CreateRaftBaseOutline(LayerInfillBuilder seed) {
      // Only the outline layer passes a non-zero air gap and isBase. With RaftBaseDoubleContour
      // on, its islands are shrunk and RB_InfillOffset is added again as the extra offset.
      return CreateInfillSet(seed, configuration.RB_InfillOffset, configuration.RB_Increment, configuration.RB_InfillRotate, 
        configuration.RaftBaseDoubleContour, 
        (configuration.RaftBaseDoubleContour ? configuration.RB_InfillOffset : 0), true);
    }

    /// <summary>
    /// Unions the contours of the first count layers, each extra layer that has contours, and
    /// extraPath into one cleaned outline set. count is clamped to layers.Count, so a larger value
    /// takes every layer.
    /// </summary>
    private List<List<LongPair>> MergeOutlines(IList<LayerBuilderBase> layers, List<LayerBuilderBase> extraLayers, int count, List<LongPair> extraPath = null) {
      PolygonClipper combiner = new PolygonClipper(0);
      List<List<LongPair>> merged = new List<List<LongPair>>();
      count = Math.Min(count, layers.Count);
      for (int index = 0; index < count; index++) {
        combiner.AddPaths(layers[index].WSLrrmngyjy(), PolyType.Clip, true);
      }
      foreach (LayerBuilderBase layer in extraLayers) {
        if (layer.WSLrrmngyjy() != null) {
          combiner.AddPaths(layer.WSLrrmngyjy(), PolyType.Clip, true);
        }
      }
      if (extraPath != null) {
        combiner.AddPath(extraPath, PolyType.Clip, true);
      }
      combiner.Execute(ClipOperation.Union, merged, ChainJoinMode.NonZero, ChainJoinMode.NonZero);
      merged = PolygonCleaner.Clean(merged, configuration.SimplifyDistanceContour * 1e7f, configuration.SL_ContourOffset, false);
      return merged;
    }
    private sealed partial class RaftSeedBuilder
    {
      public LayerInfillBuilder _raftInterfaceSeed;

      /// <summary>
      /// Must be set before any Build or Assign call, since every method reaches the configuration
      /// and the factory methods through it.
      /// </summary>
      public RaftBuilder Owner;

      public LayerInfillBuilder _raftBaseSeed;

      /// <summary>
      /// The seed height is RB_Height plus (RG_Quantity + R2_Quantity + 1) slices, for example 0.3
      /// + 0.1 × (2 + 1 + 1) = 0.7.
      /// </summary>
      internal void BuildInterfaceSeed() => _raftInterfaceSeed = Owner.CreateSeedLayer(_firstLayers, Owner.configuration.RS_ContourOffset, Owner.configuration.RB_Height + Owner.configuration.SliceThickness * (Owner.configuration.RG_Quantity + Owner.configuration.R2_Quantity + 1));

      internal void BuildBaseSeed() => _raftBaseSeed = Owner.CreateSeedLayer(_firstLayers, Owner.configuration.RB_ContourOffset, Owner.configuration.RB_Height);

      internal void AssignRaftInterface() => Owner.raftInterface = Owner.CreateRaftInterface(_raftInterfaceSeed);

      internal void AssignRaftBase() => Owner.raftBase = Owner.CreateRaftBase(_raftBaseSeed);

      /// <summary>
      /// Reuses the base seed, so BuildBaseSeed must run before both this call and AssignRaftBase.
      /// </summary>
      internal void AssignRaftBaseOutline() => Owner.raftBaseOutline = Owner.CreateRaftBaseOutline(_raftBaseSeed);
    }
    private sealed class OffsetContext
    {
      public float contourAirGap;

      public RaftBuilder Builder;

      /// <summary>
      /// The negative delta shrinks the island outline with mitered corners, so a gap of 0.2 moves
      /// its edges in by 2,000,000 units. The result is cleaned and stored back on the island.
      /// </summary>
      internal void ApplyOffset(InfillIsland island) => island.JvlRrrWAWY(PolygonCleaner.Clean(PolygonExtensions.OffsetPaths(island.jfbgovdr3l(), -contourAirGap * 1e7f, ClipJoinType.Miter), Builder.configuration.SimplifyDistanceContour * 1e7f, Builder.configuration.SL_ContourOffset, false));
    }
  }
}
