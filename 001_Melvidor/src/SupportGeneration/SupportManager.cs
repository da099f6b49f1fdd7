/*
 * Manages resin print supports: automatic generation through a SupportController, manual supports
 * from clicked points, and lists of supports that callers read and edit. For a manual support,
 * FindIntersections casts a small grid of upward rays from just below the point onto the overhang
 * facets of every model whose XY bounds contain it. GetContactInfo then turns those hits into a
 * contact point, a normal and a model id, which become a pillar or a tree. Points picked one at a
 * time accumulate in the controller's PillarSegments until a single-point tree creation consumes
 * them or FindSupport, GetSupports or ClearSupports discard them. The controller is only created
 * by ResetGenerator, so it must run before any method that reaches Controller.
 */
using PillarSupports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using ResinSupportGeneration;
using Slicing.Support;
using MeshGeometry;
using VectorMath;
using SupportAccess;
using Slicing.Model;
using SupportServices;
using FacetModel;
using TreeSupports;
using Printing.Primitives;
using Melvidor.Data.Structs;

namespace SupportGeneration
{
    public class SupportManager
    {
        /// <summary>
        /// The manager's own list, filled by AutomaticSupport, CreateSupportFromPoints and
        /// RemoveSupportFromCollisions; it is separate from Controller.SupportStructures, which
        /// AddSupport, GetSupports and RemoveSupport work on.
        /// </summary>
        public List<SupportGeneratorBase> Supports;
        public List<SupportSpec> SecondarySupports;
        private SupportController controller;
        // Supports parked because they need recalculation (a collision), until the page asks to load them.
        private readonly List<SupportGeneratorBase> supportsWithCollision = new List<SupportGeneratorBase>();
        /// <summary>
        /// SetChangedSupports stores the caller's list reference itself, so ClearChangedSupports
        /// later empties that same list object.
        /// </summary>
        public List<SupportGeneratorBase> ChangedSupports = new List<SupportGeneratorBase>();

        /// <summary>
        /// Filled once by the static constructor, because Math.Sqrt is a call and cannot form a
        /// const; NegSqrt2Over2 is about -0.7071, and SqrtThreeOver2 and HalfSqrt3 both hold about
        /// 0.8660.
        /// </summary>
        internal static readonly float NegSqrt2Over2;
        internal static readonly float SqrtThreeOver2;
        internal static readonly float NegSqrt3;
        internal static readonly float InvSqrt2;
        internal static readonly float HalfSqrt3;

        /// <summary>
        /// Leaves controller null; ResetGenerator must be called before ProcessModels,
        /// AutomaticSupport or any manual creation.
        /// </summary>
        public SupportManager()
        {
            Supports = new List<SupportGeneratorBase>();
            SecondarySupports = new List<SupportSpec>();
        }

        static SupportManager()
        {
            NegSqrt2Over2 = -(float)Math.Sqrt(2.0) / 2f;
            SqrtThreeOver2 = (float)Math.Sqrt(3.0) / 2f;
            NegSqrt3 = (float)(0.0 - Math.Sqrt(3.0));
            InvSqrt2 = 1f / (float)Math.Sqrt(2.0);
            HalfSqrt3 = (float)Math.Sqrt(3.0) / 2f;
        }

        private SupportController Controller
        {
            get { return controller; }
            set { controller = value; }
        }

        public void ClearAll()
        {
            Supports.Clear();
            SecondarySupports.Clear();
        }

        /// <summary>
        /// A fresh controller drops everything the previous one held, including its
        /// SupportStructures and pending PillarSegments.
        /// </summary>
        public void ResetGenerator()
        {
            Controller = new SupportController();
        }

        public bool ProcessModels(List<Melvidor.Data.Model3> modelList, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            return Controller.TryBuildModelSupports(modelList, progressChanged, cancellationTokenSource);
        }

        /// <summary>
        /// Results are appended to Supports only when not null; a cancellation returns null with
        /// nothing added, while any other exception reaches the caller.
        /// </summary>
        public List<SupportGeneratorBase> AutomaticSupport(List<Guid> selectedModelsIds, int supportAngleThreshold, bool supportFromPlate, float pillarDensity, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips, float tipLengthDown, bool useTrees, int presetId, PlatformSize platformSize, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var supports = Controller.AutomaticSupport(selectedModelsIds, supportAngleThreshold, supportFromPlate, pillarDensity, ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, useTrees, presetId, platformSize, progressChanged, cancellationTokenSource);
                if (supports != null)
                {
                    Supports.AddRange(supports);
                }
                return supports;
            }
            catch (OperationCanceledException)
            {
            }
            return null;
        }

        /// <summary>
        /// For a tree, the clicked point is merged with every point picked earlier through
        /// PickSupportPoint. The result is not added to Supports, and null comes back when no
        /// usable contact lies above the point.
        /// </summary>
        public ISupportProvider CreateSupportFromPoint(Vector3 position, PrimitiveKind supportType, float autoAddPillarSize, float autoAddBallSize, float autoAddBranchSize, float autoAddTipSize, float autoAddTipLength, float autoAddTipDepth, int autoAddPresetId, float autoAddTipLengthDown, bool autoAddUseTrees, PlatformSize platformSize)
        {
            SupportGeneratorBase manualSupport;
            switch (supportType)
            {
                case PrimitiveKind.Pillar:
                    manualSupport = CreatePillarSupport(position, autoAddPillarSize, autoAddBallSize, autoAddBranchSize, autoAddTipSize, autoAddTipLength, autoAddPresetId, autoAddTipLengthDown, platformSize);
                    break;
                case PrimitiveKind.Tree:
                    manualSupport = CreateTreeSupport(new List<Vector3> { position }, autoAddPillarSize, autoAddBallSize, autoAddBranchSize, autoAddTipSize, autoAddTipLength, autoAddTipDepth, autoAddPresetId, autoAddTipLengthDown, autoAddUseTrees, "treeManualTipBottomHemisphere", platformSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("avariaTypeEnum", supportType, null);
            }
            if (manualSupport != null)
            {
                // The base node is added before Generate so the generated geometry includes it.
                manualSupport.AddBaseNode();
                manualSupport.Generate();
            }
            return manualSupport;
        }

        /// <summary>
        /// A pillar uses only the first position, so an empty list makes First throw; a tree uses
        /// all positions and discards any pending picks.
        /// </summary>
        public ISupportProvider CreateSupportFromPoints(List<Vector3> positions, PrimitiveKind supportType, float autoAddPillarSize, float autoAddBallSize, float autoAddBranchSize, float autoAddTipSize, float autoAddTipLength, int autoAddPresetId, float autoAddTipDepth, float autoAddTipLengthDown, bool autoAddUseTrees, PlatformSize platformSize)
        {
            SupportGeneratorBase manualSupport;
            switch (supportType)
            {
                case PrimitiveKind.Pillar:
                    manualSupport = CreatePillarSupport(positions.First(), autoAddPillarSize, autoAddBallSize, autoAddBranchSize, autoAddTipSize, autoAddTipLength, autoAddPresetId, autoAddTipLengthDown, platformSize);
                    break;
                case PrimitiveKind.Tree:
                    manualSupport = CreateTreeSupport(positions, autoAddPillarSize, autoAddBallSize, autoAddBranchSize, autoAddTipSize, autoAddTipLength, autoAddTipDepth, autoAddPresetId, autoAddTipLengthDown, autoAddUseTrees, "treeManualTipBottomHemispherePillarsFix", platformSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("avariaTypeEnum", supportType, null);
            }
            if (manualSupport != null)
            {
                // Layers are processed against all model supports before Generate builds the
                // geometry from them.
                manualSupport.ProcessLayers(Controller.GetModelSupports(), autoAddPresetId);
                manualSupport.Generate();
                // Guid.Empty is passed as the contact id here, whereas MoveSupport passes the
                // moved pillar's id; the support joins Supports only when this check comes back
                // false.
                manualSupport.NeedsRecalculation = manualSupport.IsPointSupported(Controller.GetModelSupports(), Guid.Empty);
                if (!manualSupport.NeedsRecalculation)
                {
                    Supports.Add(manualSupport);
                }
            }
            return manualSupport;
        }

        /// <summary>
        /// Returns null both when no ray hits an overhang and when GetContactInfo rejects the hits.
        /// </summary>
        private SupportStructure CreatePillarSupport(Vector3 position, float pillarSize, float ballSize, float branchSize, float tipSize, float tipLength, int presetId, float tipLengthDown, PlatformSize platformSize)
        {
            var intersections = FindIntersections(position);
            if (intersections.Any())
            {
                var modelInfo = GetContactInfo(intersections);
                if (modelInfo == null)
                {
                    return null;
                }
                var top = modelInfo.Item1;
                var normal = modelInfo.Item2;
                List<Guid> supportModelIdList = new List<Guid> { modelInfo.Item3 };
                return new SupportStructure(top, normal, pillarSize, ballSize, branchSize, tipSize, tipLength, supportModelIdList, presetId, tipLengthDown, platformSize);
            }
            return null;
        }

        /// <summary>
        /// Each position that yields a contact adds one top and, at the same index, one direction;
        /// positions without hits are skipped silently, and model ids are kept without duplicates.
        /// </summary>
        private TreeSupport CreateTreeSupport(List<Vector3> avariaPositions, float pillarSize, float ballSize, float branchSize, float tipSize, float tipLength, float tipDepth, int presetId, float tipLengthDown, bool useTrees, string supportType, PlatformSize platformSize)
        {
            var branchTops = new List<Vector3>();
            var branchDirections = new List<Vector3>();
            var supportModelIdList = new List<Guid>();
            foreach (var position in avariaPositions)
            {
                var intersections = FindIntersections(position);
                if (intersections.Any())
                {
                    var modelInfo = GetContactInfo(intersections);
                    if (modelInfo != null)
                    {
                        branchTops.Add(modelInfo.Item1);
                        branchDirections.Add(modelInfo.Item2);
                        if (!supportModelIdList.Contains(modelInfo.Item3))
                        {
                            supportModelIdList.Add(modelInfo.Item3);
                        }
                    }
                }
            }
            // Only the first mode adds picked points and only the second discards them; any other
            // string does neither.
            switch (supportType)
            {
                case "treeManualTipBottomHemisphere":
                    foreach (var modelInfo in Controller.PillarSegments)
                    {
                        branchTops.Add(modelInfo.Item1);
                        branchDirections.Add(modelInfo.Item2);
                        if (!supportModelIdList.Contains(modelInfo.Item3))
                        {
                            supportModelIdList.Add(modelInfo.Item3);
                        }
                    }
                    break;
                case "treeManualTipBottomHemispherePillarsFix":
                    Controller.PillarSegments.Clear();
                    break;
            }
            // With no tops at all, no tree is built and null is returned.
            if (branchTops.Any())
            {
                return new TreeSupport(branchTops, branchDirections, pillarSize, ballSize, branchSize, tipSize, tipLength, supportModelIdList, tipDepth, presetId, tipLengthDown, useTrees, platformSize);
            }
            return null;
        }

        /// <summary>
        /// Only the manager's Supports list is searched, not the parked collision list; null comes
        /// back when the id is unknown or CanPlaceSupport refuses the new sizes.
        /// </summary>
        public SupportGeneratorBase RegenerateSupport(Guid supportId, float pillarSize, float ballSize, float branchSize, float tipSize, float tipLength, float tipDepth, int presetId, float tipLengthDown, bool useTrees, bool ifAddToFunctionPerformed, PlatformSize platformSize)
        {
            SupportGeneratorBase support = Supports.FirstOrDefault(x => x.SupportId == supportId);
            if (support != null && support.CanPlaceSupport(pillarSize, ballSize, branchSize, tipSize, tipLength, tipDepth, presetId, tipLengthDown, useTrees, platformSize))
            {
                support.ProcessLayers(Controller.GetModelSupports(), presetId);
                support.Generate();
                // The support check runs only when ifAddToFunctionPerformed is true; otherwise
                // NeedsRecalculation is forced to false.
                support.NeedsRecalculation = ifAddToFunctionPerformed && support.IsPointSupported(Controller.GetModelSupports(), Guid.Empty);
                return support;
            }
            return null;
        }

        public void RemoveSupports(List<Guid> modelIdList)
        {
            // Removes every support whose SupportId appears in the list; ids that match nothing
            // are ignored.
            Supports.RemoveAll(m => modelIdList.Contains(m.SupportId));
        }

        /// <summary>
        /// Probes are five points 0.2 below the query point: its centre and four corners offset by
        /// 0.1 in X and Y. For (10, 5, 3) they are (10, 5, 2.8), (9.9, 4.9, 2.8), (9.9, 5.1, 2.8),
        /// (10.1, 5.1, 2.8) and (10.1, 4.9, 2.8). Each ray points up, and a model and then a facet
        /// are tested only if their bounds contain the point in XY.
        /// </summary>
        private List<Tuple<Vector3, Facet, Guid>> FindIntersections(Vector3 spaceItem)
        {
            List<Tuple<Vector3, Facet, Guid>> intersections = new List<Tuple<Vector3, Facet, Guid>>();
            List<Vector3> probePoints = new List<Vector3> { spaceItem + new Vector3(0f, 0f, -0.2f), spaceItem + new Vector3(-0.1f, -0.1f, -0.2f), spaceItem + new Vector3(-0.1f, 0.1f, -0.2f), spaceItem + new Vector3(0.1f, 0.1f, -0.2f), spaceItem + new Vector3(0.1f, -0.1f, -0.2f) };
            foreach (ModelData modelData in Controller.GetModelSupports())
            {
                if (modelData.GetSettings().ContainsPointXY(spaceItem))
                {
                    foreach (Facet modelTriangle in modelData.GetOverhangs())
                    {
                        if (modelTriangle.GetBounds().ContainsPointXY(spaceItem))
                        {
                            List<Vector3> hits = new List<Vector3>();
                            GeometryHelpers.CollectRayPointHits(modelTriangle, probePoints, VectorExtensions.UpVector(), hits);
                            // Each hit is tagged with the facet it struck and the owning model's
                            // id, which GetContactInfo needs for the normal and the model id.
                            intersections.AddRange(from triangleIntersection in hits
                                                   select new Tuple<Vector3, Facet, Guid>(triangleIntersection, modelTriangle, modelData.GetId()));
                        }
                    }
                }
            }
            return intersections;
        }

        /// <summary>
        /// The list must not be empty, since First would throw; every caller checks Any first. Null
        /// comes back when the lowest hit is at Z 0.2 or below.
        /// </summary>
        private Tuple<Vector3, Vector3, Guid> GetContactInfo(List<Tuple<Vector3, Facet, Guid>> intersections)
        {
            List<Tuple<Vector3, Facet, Guid>> sorted = intersections.OrderBy(t => t.Item1.Z).ToList();
            Vector3 lowestIntersectionPoint = sorted.First().Item1;
            if (lowestIntersectionPoint.Z <= 0.2f)
            {
                return null;
            }
            Vector3 normal = default(Vector3);
            Vector3 center = default(Vector3);
            int count = 0;
            // Hits within 0.3 above the lowest one are averaged. With hits at Z 5.0, 5.2 and 5.6
            // the cutoff is 5.3, so the first two are used. The lowest hit always passes, so count
            // is at least 1.
            foreach (Tuple<Vector3, Facet, Guid> item in sorted.Where(intersection => intersection.Item1.Z < lowestIntersectionPoint.Z + 0.3f))
            {
                normal += item.Item2.Normal;
                center += item.Item1;
                count++;
            }
            normal = Vector3.Normalize(normal);
            center *= 1f / count;
            // The model id comes from the lowest hit alone, even if the averaged hits span several
            // models.
            return new Tuple<Vector3, Vector3, Guid>(center, normal, sorted.First().Item3);
        }

        public void SetSupportWithCollision(SupportGeneratorBase support)
        {
            // No duplicate check is made, so the same support can be parked more than once.
            supportsWithCollision.Add(support);
        }

        public SupportGeneratorBase GetSupport(Guid supportId)
        {
            // A parked copy takes priority over one with the same id in Supports.
            return supportsWithCollision.FirstOrDefault(s => s.SupportId == supportId) ?? Supports.FirstOrDefault(s => s.SupportId == supportId);
        }

        /// <summary>
        /// A parked support that the page loads becomes one of the supports.
        /// </summary>
        public void RemoveSupportFromCollisions(Guid supportId)
        {
            // ToList evaluates the filter against Supports before any Add, and the Contains check
            // keeps an instance already in Supports from being added again.
            foreach (SupportGeneratorBase support in supportsWithCollision.Where(s => s.SupportId == supportId && !Supports.Contains(s)).ToList())
            {
                Supports.Add(support);
            }
            // All parked entries with this id are dropped, whether or not they were added just
            // now.
            supportsWithCollision.RemoveAll(s => s.SupportId == supportId);
        }

        public List<SupportGeneratorBase> GetChangedSupports()
        {
            return ChangedSupports;
        }

        public void SetChangedSupports(List<SupportGeneratorBase> supports)
        {
            ChangedSupports = supports;
        }

        public void ClearChangedSupports()
        {
            // Also empties the parked collision list, so supports still waiting there are lost.
            ChangedSupports.Clear();
            supportsWithCollision.Clear();
        }

        public void AddSupport(SupportGeneratorBase sup)
        {
            // Adds to the controller's SupportStructures, not to the manager's Supports list.
            Controller.SupportStructures.Add(sup);
        }

        public void AddSupports(List<SupportGeneratorBase> sups)
        {
            Controller.SupportStructures.AddRange(sups);
        }

        public SupportGeneratorBase FindSupport(Guid supportId)
        {
            // Looking up a support has the side effect of discarding all pending picked points.
            Controller.PillarSegments.Clear();
            return Controller.SupportStructures.FirstOrDefault(s => s.SupportId == supportId);
        }

        public List<SupportGeneratorBase> GetSupports()
        {
            Controller.PillarSegments.Clear();
            // Returns the controller's live list, so changes made by the caller affect it
            // directly; pending picks are cleared first.
            return Controller.SupportStructures;
        }

        public void RemoveSupport(Guid supportId)
        {
            Controller.SupportStructures.RemoveAll(s => s.SupportId == supportId);
        }

        public void ClearSupports()
        {
            Controller.SupportStructures.Clear();
            Controller.PillarSegments.Clear();
        }

        /// <summary>
        /// A valid contact is recorded in PillarSegments, where a later single-point tree creation
        /// picks it up. When no ray hits or the contact is too low, null is returned and nothing is
        /// recorded.
        /// </summary>
        public Melvidor.Data.Point3 PickSupportPoint(Vector3 position)
        {
            List<Tuple<Vector3, Facet, Guid>> intersections = FindIntersections(position);
            if (!intersections.Any())
            {
                return null;
            }
            var modelInfo = GetContactInfo(intersections);
            if (modelInfo == null)
            {
                return null;
            }
            Controller.PillarSegments.Add(modelInfo);
            return VectorExtensions.ToPoint3(modelInfo.Item1);
        }

        /// <summary>
        /// Removes only the most recent pick and does nothing when none are pending.
        /// </summary>
        public void UndoLastPick()
        {
            if (Controller.PillarSegments.Any())
            {
                var data = Controller.PillarSegments;
                data.RemoveAt(data.Count - 1);
            }
        }

        /// <summary>
        /// The new contact is registered before layers are processed, so Generate builds from the
        /// moved point. ProcessLayers receives the support's SubdivisionDepth, and null comes back
        /// when supportId is not in Supports.
        /// </summary>
        public SupportGeneratorBase MoveSupport(Guid avariaPillarId, Guid supportId, Vector3 point, bool result)
        {
            SupportGeneratorBase support = Supports.FirstOrDefault(x => x.SupportId == supportId);
            if (support != null)
            {
                support.RegisterContact(avariaPillarId, point);
                support.ProcessLayers(Controller.GetModelSupports(), support.SubdivisionDepth);
                support.Generate();
                // The check runs only when result is true and takes the moved pillar's id;
                // otherwise NeedsRecalculation is set to false.
                support.NeedsRecalculation = result && support.IsPointSupported(Controller.GetModelSupports(), avariaPillarId);
            }
            return support;
        }
    }
}
