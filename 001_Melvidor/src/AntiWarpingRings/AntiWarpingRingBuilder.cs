/*
 * Builds per-layer anti-warping ring outlines, one PolygonSet per layer, with configuration
 * lengths scaled by 1e7 into clipping coordinates. BuildRings cuts a ring band around each layer's
 * outline from a few layers below, removes the area occupied nearby, adds the support raft and
 * stacks the rings over several layers. ComputeAntiWarpingRings works from the build-plate support
 * passed to the constructor, from the top ring layer down, so each ring can be clipped to the one
 * above it.
 */
using System;
using System.Linq;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using ParallelLinqExtensions;
using Clipping;
using PolygonSets;
using Printing.Plates;

namespace AntiWarpingRings
{
    public class AntiWarpingRingBuilder
    {
        #region Private Fields

        private Melvidor.Configuration.Configuration mConfig;

        private readonly bool mUseOffsetSupport;

        private readonly float mClipperOffset;

        private readonly PolygonSet mSupportRaft;

        private readonly PolygonSet[] mBuildPlateSupport;

        #endregion Private Fields

        #region Public Constructors

        public AntiWarpingRingBuilder(Melvidor.Configuration.Configuration config, bool useOffsetSupport, PolygonSet supportRaft, PolygonSet[] buildPlateSupport)
        {
            mUseOffsetSupport = useOffsetSupport;
            mSupportRaft = supportRaft;
            mBuildPlateSupport = buildPlateSupport;
            mConfig = config;
            // This simplify distance is used by every smoothing and offset call below; for
            // example, SimplifyPolygonSupport 0.5 gives 0.5 * 1e7 * 0.1 = 500000.
            mClipperOffset = mConfig.SimplifyPolygonSupport * 1e7f * 0.1f;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The arrays are matched by layer index, so newOnLayerExtended and enlargedNewOnLayer must
        /// be at least as long as newOnLayer. offsetSupport is already in scaled units and is
        /// subtracted from the ring offset.
        /// </summary>
        public PolygonSet[] BuildRings(PolygonSet[] newOnLayerExtended, PolygonSet[] newOnLayer, PolygonSet[] enlargedNewOnLayer, float offsetSupport)
        {
            // Returns null, not an empty array, when rings are disabled or offset support is off.
            if (!mConfig.SS_AntiWarpingRing_Enable || !mUseOffsetSupport) return null;

            double offset = mConfig.SS_AntiWarpingRing_Offset * 1e7f - offsetSupport;
            double width = (mConfig.SS_AntiWarpingRing_Width) * 1e7f;
            var ringLayers = mConfig.SS_AntiWarpingRing_Layers;

            // AsOrdered keeps the output in input order, so offsetedModel[i] still belongs to
            // layer i; the later parallel queries rely on this in the same way.
            var offsetedModel = ParallelQueryExtensions.AsParallelWithOptionalOrdering<PolygonSet>(newOnLayerExtended, false)
                .AsOrdered()
                .Select(m => 
                    GeometryExtensions.Smooth(
                        PolygonExtensions.Buffer(m, offset, PlateShape.Round), 
                        mClipperOffset)
                    )
                .ToArray();

            // The ring for layer i is cut around the layer indexDelta below it. With
            // SB_VerticalSpaceTop 2, indexDelta is 3, so layer 5 uses newOnLayer[2] and unions
            // enlargedNewOnLayer[5], [4] and [3] with offsetedModel[5].
            int indexDelta = mConfig.SB_VerticalSpaceTop + 1;
            var resultRing = ParallelQueryExtensions.AsParallelWithOptionalOrdering<int>(Enumerable.Range(0, newOnLayer.Length), false)
                .AsOrdered()
                .Select(i =>
                {
                    // The first indexDelta layers have no layer that far below, so they get a null
                    // ring, which the stacking step skips.
                    if (i - indexDelta < 0) return null;

                    var workingModel = new PathBuilder();

                    for (int i2 = 0; i2 < indexDelta; i2++)
                    {
                        if (enlargedNewOnLayer[i - i2] != null)
                            workingModel.AddSubject(enlargedNewOnLayer[i - i2]);
                    }

                    workingModel.AddSubject(offsetedModel[i]);

                    var emptySolution = new PolygonSet(0);
                    workingModel.Execute(Clipper2Lib.ClipType.Union, emptySolution, Clipper2Lib.FillRule.EvenOdd);

                    var outerRingExtruding = GeometryExtensions.OffsetBy(
                        PolygonExtensions.Buffer(newOnLayer[i - indexDelta], offset, PlateShape.Round),
                        mClipperOffset, mConfig.SL_ContourOffset, false);

                    // The band reaches from the offset outline out to width beyond it. Subtracting
                    // the outline and the occupied union leaves only the free ring.
                    var extrudedRing = PolygonExtensions.BufferRound(outerRingExtruding, width, mClipperOffset);

                    // usunięcie support w ringu
                    workingModel.Clear();

                    workingModel.AddSubject(extrudedRing);
                    workingModel.AddClip(outerRingExtruding);
                    workingModel.AddClip(emptySolution);

                    var clipedRing = new PolygonSet(0);

                    workingModel.Execute(Clipper2Lib.ClipType.Difference, clipedRing, Clipper2Lib.FillRule.EvenOdd);

                    return GeometryExtensions.OffsetBy(
                        PolygonExtensions.Union(
                            GeometryExtensions.OffsetBy(clipedRing, mClipperOffset, mConfig.SL_ContourOffset, false),
                            mSupportRaft,
                            Clipper2Lib.FillRule.NonZero),
                        mClipperOffset, mConfig.SL_ContourOffset, false);
                })
                .ToArray();

            // Each output layer is the union of up to ringLayers consecutive rings ending at that
            // layer. With ringLayers 3, layer 1 merges rings 1 and 0, and layer 7 merges rings 7,
            // 6 and 5, skipping nulls.
            var result = ParallelQueryExtensions.AsParallelWithOptionalOrdering<int>(Enumerable.Range(0, resultRing.Length), false)
                .AsOrdered()
                .Select(i =>
                {
                    var _supportRing = new PolygonSet(0);
                    var workingModel = new PathBuilder();
                    for (int layerIdx = 0; layerIdx < ringLayers && layerIdx <= i; layerIdx++)
                    {
                        if (resultRing[i - layerIdx] != null)
                            workingModel.AddSubject(resultRing[i - layerIdx]);
                    }

                    workingModel.Execute(Clipper2Lib.ClipType.Union, _supportRing, Clipper2Lib.FillRule.EvenOdd);

                    return _supportRing;
                })
                .ToArray();

            return result;
        }

        /// <summary>
        /// Only the lowest ringLayers layers are filled, and never more than mBuildPlateSupport
        /// holds. For example, ringLayers 3 with 10 support layers fills indices 2, 1 and 0 and
        /// leaves 3 to 9 null.
        /// </summary>
        public PolygonSet[] ComputeAntiWarpingRings()
        {
            double offset = mConfig.SS_AntiWarpingRing_Offset * 1e7f;
            double width = (mConfig.SS_AntiWarpingRing_Width - 2 * mConfig.SS_InfillOffset) * 1e7f;
            var ringLayers = mConfig.SS_AntiWarpingRing_Layers;

            var result = new PolygonSet[mBuildPlateSupport.Length];

            for (int i = Math.Min(ringLayers - 1, mBuildPlateSupport.Length - 1); i >= 0; i--)
            {
                var offsetedModel = GeometryExtensions.OffsetBy(
                    PolygonExtensions.Buffer(mBuildPlateSupport[i], offset, PlateShape.Round),
                    mClipperOffset, mConfig.SL_ContourOffset, false);

                // Rings are built from the top down, so result[i + 1] is already set when it clips
                // this ring; on the first pass that entry is still null or out of range.
                var ring = GeometryExtensions.OffsetBy(
                    PolygonExtensions.Intersect(
                        PolygonExtensions.BufferRound(offsetedModel, width, mClipperOffset),
                        i + 1 < result.Length ? result[i + 1] : null,
                        Clipper2Lib.FillRule.NonZero),
                    mClipperOffset, mConfig.SL_ContourOffset, false);

                // Growing by SS_Flood and then shrinking back by the same amount fills gaps and
                // notches narrower than about twice SS_Flood, while the outer shape is kept.
                var floodedRing = GeometryExtensions.OffsetBy(
                    PolygonExtensions.BufferRound(
                        GeometryExtensions.OffsetBy(
                            PolygonExtensions.BufferRound(ring, mConfig.SS_Flood * 1e7f, mClipperOffset),
                            mClipperOffset, mConfig.SL_ContourOffset, false),
                        -mConfig.SS_Flood * 1e7f, mClipperOffset),
                    mClipperOffset, mConfig.SL_ContourOffset, false);

                // Removing the offset support footprint keeps the ring from covering the support
                // it surrounds.
                var supportRing = GeometryExtensions.OffsetBy(
                    PolygonExtensions.Difference(floodedRing, offsetedModel, Clipper2Lib.FillRule.NonZero),
                    mClipperOffset, mConfig.SL_ContourOffset, false);

                result[i] = GeometryExtensions.OffsetBy(
                    PolygonExtensions.Union(supportRing, mSupportRaft, Clipper2Lib.FillRule.NonZero),
                    mClipperOffset, mConfig.SL_ContourOffset, false);

            }

            return result;
        }

        #endregion Public Methods
    }
}
