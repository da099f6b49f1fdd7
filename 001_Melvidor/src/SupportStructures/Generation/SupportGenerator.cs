/*
 * Owns the collected supports and the slice-level print model that does the geometry work. That
 * model is null until SetGenerationRequest creates it, so any method that goes through
 * GetPrintModel must come after that call. GenerateSupports slices the layers on that model. The
 * same model is passed to each support's build methods as its generator argument. AutomaticSupport
 * and AddSupportAt append to SupportStructures, while CreateSupportAt only builds a mesh and hands
 * the support back without storing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AutomaticSupportGeneration;
using ContourSlicing;
using PolygonPaths;
using LongGeometry;
using NearestBottomSupports;
using PolygonGeometry;
using Printing.Primitives;
using ProjectedSupports;
using PolygonSets;
using SupportCore;
using SupportRegions;
using SupportStructures.Point;
using Melvidor.Configuration;
using Melvidor.Data;
using SliceSupportGenerator = SliceSupport.SupportGenerator;

namespace SupportStructures.Generation
{
    public class SupportGenerator
    {
        /// <summary>
        /// Set by every AutomaticSupport run that finishes, even one that yields no supports. A
        /// cancelled run leaves the previous rings in place.
        /// </summary>
        public PolygonSet[] AntiWarpingRing
        {
            get;
            private set;
        }

        public List<SupportBase> SupportStructures
        {
            get;
            set;
        }
        private bool Dirty;
        private bool SpecificSupport;
        private SliceSupportGenerator printModel;
        /// <summary>
        /// Only stored and reported through its accessor pair; nothing in this class reads it to
        /// hold back work.
        /// </summary>
        private bool isGenerating;

        public SliceSupportGenerator GetPrintModel()
        {
            return printModel;
        }

        private void SetPrintModel(SliceSupportGenerator model)
        {
            printModel = model;
        }

        public bool GetIsGenerating()
        {
            return isGenerating;
        }

        public void SetIsGenerating(bool value)
        {
            isGenerating = value;
        }
        
        public SupportGenerator()
        {
            SupportStructures= new List<SupportBase>();
            Dirty = false;
            SetIsGenerating(false);
        }

        public void ClearSupports()
        {
            SupportStructures.Clear();
        }

        /// <summary>
        /// Replaces the print model with a new FdmSupportGenerator for this configuration and
        /// plate, so later calls work on the new model. The specificSupport flag is kept for the
        /// next AutomaticSupport call.
        /// </summary>
        public void SetGenerationRequest(Configuration configuration, Polygon2 plate, bool specificSupport)
        {
            SpecificSupport = specificSupport;
            SetPrintModel(new FdmSupportGenerator(configuration, plate));
        }

        /// <summary>
        /// Hands slicing of the given layers to the print model and returns its success flag.
        /// Progress reporting and cancellation happen there.
        /// </summary>
        public bool GenerateSupports(Configuration configuration, CancellationToken cancellationToken, Action<int> progressChanged, SliceLayer[] layers)
        {
            return GetPrintModel().SliceModel(layers, configuration, cancellationToken, progressChanged);
        }

        #region Program definitions, public methods

        public List<SupportBase> AutomaticSupport(int supportAngleThreshold, bool pyramidSupport, bool antiWarpingRingEnabled, Action<int> progressChanged, CancellationToken cancellationToken, bool supportFromPlate)
        {
            try
            {
                // New supports are appended to the existing list rather than replacing it, so
                // ClearSupports must run first to get a fresh set.
                List<SupportBase> result = GetPrintModel().AutomaticSupport(SpecificSupport, supportAngleThreshold, pyramidSupport, antiWarpingRingEnabled, progressChanged, cancellationToken, out PolygonSet[] antiWarpingRing, supportFromPlate);
                if (result != null)
                {
                    SupportStructures.AddRange(result);
                }

                AntiWarpingRing = antiWarpingRing;
                return result;
            }
            catch (OperationCanceledException)
            {
                //catch operation canceled exception thrown in a parallel thread
            }
            catch (AggregateException ae)
            {
                // Rethrown only if some inner exception is not a cancellation. With two inner
                // OperationCanceledExceptions, FirstOrDefault gives null and the method returns
                // null; one InvalidOperationException among them causes a rethrow.
                if (ae.InnerExceptions.FirstOrDefault(e => e is not OperationCanceledException) != null)
                {
                    throw;
                }
            }
            // Reached only after cancellation. SupportStructures and AntiWarpingRing keep their
            // earlier contents.
            return null;
        }

        #endregion

        /// <summary>
        /// Builds only the mesh, through TryBuildSupport with the print model's layer thickness,
        /// and does not add the support to SupportStructures. Unknown kinds throw. Null comes back
        /// when the factory gives null, such as a point outside every offset layer, or when the
        /// build reports failure.
        /// </summary>
        public SupportBase CreateSupportAt(double posX, double posY, double posZ, PrimitiveKind type, float height, float modificationHeight)
        {
            Point3 tip = new Point3(posX, posY, posZ);
            SupportBase support = type switch
            {
                PrimitiveKind.Point => AddSupportPoint(tip, height),
                PrimitiveKind.Custom => AddCustomSupport(tip, height),
                PrimitiveKind.SupportsBuildUp => AddBuildUp(tip),
                PrimitiveKind.Supports => AddNearestBottomSupport(tip),
                _ => throw new ArgumentOutOfRangeException("SupportType", type, null)
            };

            bool generated = false;
            if (!Dirty && support != null)
            {
                generated = support.TryBuildSupport(GetPrintModel().LayerThickness, GetPrintModel());
                Dirty = false;
            }

            if (!generated)
            {
                return null;
            }

            return support;
        }

        private SupportBase AddNearestBottomSupport(Point3 point)
        {
            return new NearestBottomSupport(point);
        }

        private SupportBase AddBuildUp(Point3 point)
        {
            return new ProjectedSupport(point);
        }

        /// <summary>
        /// Builds per-layer polygons using the support's own Diameter and stores the support only
        /// if that succeeds. It returns the support either way, so a non-null result does not mean
        /// it was stored.
        /// </summary>
        public SupportBase AddSupportAt(double posX, double posY, double posZ, PrimitiveKind type, float height, bool modified, CancellationToken cancellationToken, Action onMeshGenerated)
        {
            Point3 tip = new Point3(posX, posY, posZ);
            SupportBase support = type switch
            {
                PrimitiveKind.Point => AddSupportPoint(tip, height),
                PrimitiveKind.Custom => AddCustomSupport(tip, height),
                PrimitiveKind.SupportsBuildUp => AddBuildUp(tip),
                PrimitiveKind.Supports => AddNearestBottomSupport(tip),
                _ => throw new ArgumentOutOfRangeException("SupportType", type, null)
            };

            if (support != null && support.TryBuildPolygons(support.Diameter, modified, GetPrintModel(), GetPrintModel().LayerThickness, cancellationToken, onMeshGenerated))
            {
                SupportStructures.Add(support);
            }

            return support;
        }

        private PointSupport AddSupportPoint(Point3 point, float height)
        {
            int? modelLayerIndex = GetPrintModel().FindLayerIndex(point);
            if (modelLayerIndex == null)
            {
                return null;
            }

            // Coordinates are scaled by 1e7 into the integer pair used by the polygon test; for
            // example, (1.5, 2.0) becomes (15000000, 20000000).
            LongPair clPoint = new LongPair(point.X * 1e7, point.Y * 1e7);

            // Scans offset layers from the found index to the last one. The tip drops to the
            // height of the first layer whose outline contains its XY; if no layer does, the
            // result is null.
            for (int i = modelLayerIndex.Value; i < GetPrintModel().GetOffsetLayers().Length; i++)
            {
                if (PolygonExtensions.IsPointInsidePaths(GetPrintModel().GetOffsetLayers()[i].Outline, clPoint))
                {
                    return new PointSupport(new Point3(point.X, point.Y, GetPrintModel().GetOffsetLayers()[i].LayerHeight), height);
                }
            }
            return null;
        }

        private SupportRegion AddCustomSupport(Point3 point, float height)
        {
            return new SupportRegion(point, height);
        }


        /// <summary>
        /// Returns null both for an unknown id and when nothing needs rebuilding, so the result
        /// alone does not tell these apart.
        /// </summary>
        public SupportBase RegenerateSupport(Guid id, float height, bool modified, CancellationTokenSource cancellationToken)
        {
            var support = SupportStructures.FirstOrDefault(x => x.Id == id);
            if (support != null)
            {
                // The size counts as unchanged when height is non-positive, when the stored
                // Diameter is negative, or when the two differ by under 0.01. For example,
                // Diameter 0.8 and height 0.805 differ by 0.005. If the size is unchanged and
                // IsActive already equals modified, nothing is rebuilt.
                if (height <= 0 || support.Diameter < 0 || Math.Abs(height - support.Diameter) < 0.01)
                {
                    if (support.IsActive == modified)
                    {
                        return null;
                    }
                }

                // The build result is ignored, so the support is returned even if rebuilding
                // failed.
                support.TryBuildPolygons(height, modified, GetPrintModel(), GetPrintModel().LayerThickness, cancellationToken.Token, () => { });
            }

            return support;
        }
        #region Program functions

        public void RemoveSupports(List<Guid> ids)
        {
            // Ids that match no support are ignored. Each support is checked against the whole id
            // list.
            SupportStructures.RemoveAll(m => ids.Contains(m.Id));
        }

        #endregion
    }
}
