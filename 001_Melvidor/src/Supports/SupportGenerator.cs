/*
 * Builds support structures for the selected models in a fixed series of stages. For each selected
 * model it collects vertices that sit below all their neighbours, edges shared by facets that lie
 * lower than both facets' far vertices, and connected patches of facets whose Angle is within the
 * overhang limit. It joins edge groups into the facet groups that touch them, samples points along
 * the edges and on a grid under each patch, and drops points that crowd one another. All models'
 * points then become SupportStructure objects that TryAttach discards, accepts or marks as
 * candidates; candidates may be combined into TreeSupport objects, and each remaining structure
 * ends in TryAddSupport or Generate. A shared SupportProgressState carries the point lists, the
 * lock and the progress counters through the stages, and each stage polls the cancellation source
 * and returns null once cancellation is requested.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using VectorBounds;
using FacetModel;
using Grouping;
using MeshGeometry;
using ParallelLinqExtensions;
using Selection;
using Slicing.Geometry;
using Slicing.Model;
using PillarSupports;
using TreeSupports;
using ResinSupportGeneration;
using SupportModels;
using VectorMath;
using Melvidor.Data.Structs;

namespace Supports
{
    /// <summary>
    /// Stores the settings plus thresholds derived from them in the constructor; GenerateSupports
    /// is the entry point and the other internal methods are its steps.
    /// </summary>
    internal class SupportGenerator
    {
        /// <summary>
        /// Walked to find the models to process, and also passed whole to TryAttach, TryAddBranch
        /// and TryAddSupport for collision checks.
        /// </summary>
        private readonly List<ModelData> modelsData;
        /// <summary>
        /// Only models whose id is in this list are processed, and its Count, not the number of
        /// matching models, divides the first half of the progress range.
        /// </summary>
        private readonly List<Guid> selectedModelIds;
        /// <summary>
        /// Upper limit for both facet Angle and edge angle: steeper facets are not grouped and
        /// steeper edges are not kept as ridge edges.
        /// </summary>
        private readonly int overhangAngle;
        private readonly bool checkModelCollisions;
        private readonly float tipDiameter;
        private readonly float pillarStep;
        private readonly float pillarDiameter;
        private readonly float pillarGap;
        private readonly float supportDistance;
        private readonly float treeSupportDistance;
        private readonly int supportLayers;
        private readonly float contactDepth;
        private readonly bool joinSupports;
        private readonly int supportMode;
        private readonly PlatformSize platformSize;
        private readonly Action<int> reportProgress;
        private readonly CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Spacing between samples along edges and between rows and columns of the grid cast under
        /// facet patches.
        /// </summary>
        private readonly float gridStep;
        /// <summary>
        /// Kept squared so XY comparisons need no square root; used with groupZDistance to thin
        /// points within one group.
        /// </summary>
        private readonly float groupDistanceSquared;
        private readonly float groupZDistance;
        /// <summary>
        /// Derived from the larger diameter alone, so it is tighter than the group thresholds; it
        /// decides whether a new point is too close to one already accepted for the model.
        /// </summary>
        private readonly float mergeDistanceSquared;
        private readonly float mergeZDistance;
        /// <summary>
        /// Candidates farther than this from a tree's anchor are never offered as branches.
        /// </summary>
        private readonly float branchDistance;
        /// <summary>
        /// Distance kept from edge ends when sampling, and the sideways shift toward a pending
        /// vertex.
        /// </summary>
        private readonly float edgeOffset;
        /// <summary>
        /// Tree distance when supports are joined, plain support distance otherwise; every
        /// SupportStructure is built with this value.
        /// </summary>
        private readonly float activeSupportDistance;

        internal SupportGenerator(List<ModelData> modelsData, List<Guid> selectedModelIds, int overhangAngle, bool checkModelCollisions, float spacing, float tipDiameter, float pillarStep, float pillarDiameter, float pillarGap, float supportDistance, float treeSupportDistance, int supportLayers, float contactDepth, bool joinSupports, int supportMode, PlatformSize platformSize, Action<int> reportProgress, CancellationTokenSource cancellationTokenSource)
        {
            this.modelsData = modelsData;
            this.selectedModelIds = selectedModelIds;
            this.overhangAngle = overhangAngle;
            this.checkModelCollisions = checkModelCollisions;
            this.tipDiameter = tipDiameter;
            this.pillarStep = pillarStep;
            this.pillarDiameter = pillarDiameter;
            this.pillarGap = pillarGap;
            this.supportDistance = supportDistance;
            this.treeSupportDistance = treeSupportDistance;
            this.supportLayers = supportLayers;
            this.contactDepth = contactDepth;
            this.joinSupports = joinSupports;
            this.supportMode = supportMode;
            this.platformSize = platformSize;
            this.reportProgress = reportProgress;
            this.cancellationTokenSource = cancellationTokenSource;

            // Example: spacing 2, pillarDiameter 1, tipDiameter 0.4 gives max 1 and sizeWithOffset
            // 3, so gridStep 0.6, groupDistanceSquared 2.28² ≈ 5.20, groupZDistance 1.53,
            // mergeDistanceSquared 0.5776 and mergeZDistance 0.51.
            var max = Math.Max(pillarDiameter, tipDiameter);
            var sizeWithOffset = spacing + max;

            gridStep = sizeWithOffset * 0.2f;
            groupDistanceSquared = 0.76f * sizeWithOffset * 0.76f * sizeWithOffset;
            groupZDistance = 0.51f * sizeWithOffset;
            mergeDistanceSquared = 0.76f * max * 0.76f * max;
            mergeZDistance = 0.51f * max;
            // supportMode 4 gives a branch reach of 4, any other mode 7.
            branchDistance = supportMode == 4 ? 4 : 7;
            activeSupportDistance = joinSupports ? treeSupportDistance : supportDistance;

            // Example: activeSupportDistance 5, pillarDiameter 1, pillarGap 1, pillarStep 1 gives
            // (5 - 1) / 2 * 1 = 2.
            var maxPillarWidth = (activeSupportDistance - pillarDiameter) / (pillarGap + pillarStep) * pillarStep;
            // A tip diameter above 0.001 sets the offset to half the tip; otherwise it falls back
            // to half of pillar plus the width above, 1.5 in that example.
            edgeOffset = Math.Abs(tipDiameter) > 0.001f ? tipDiameter / 2 : (pillarDiameter + maxPillarWidth) / 2;
        }

        internal List<SupportGeneratorBase> GenerateSupports()
        {
            var stopwatch = Stopwatch.StartNew();

            // Captured by every parallel lambda below, so counters and lists in it are read and
            // written under s.locker inside those loops.
            var s = new SupportProgressState();
            s.supportPoints = new List<Tuple<Vector3, Vector3, Guid>>();

            var parallelOptions = ParallelQueryExtensions.CreateParallelOptions(default(System.Threading.CancellationToken));

            s.locker = new object();
            s.currentModelCount = 0;
            s.modelsCount = selectedModelIds.Count;
            s.counterProgress = 0;
            // Starting at -1 lets the first computed value, even 0, be reported; it is never
            // reset, so reported progress only rises across models and stages.
            s.previousProgress = -1;

            // Per-model stage: each model owns 50 / modelsCount points of the progress range,
            // split into sub-phases by expiredPercent and targetPercent.
            foreach (var modelData in modelsData)
            {
                if (cancellationTokenSource.IsCancellationRequested)
                    return null;

                if (!selectedModelIds.Contains(modelData.GetId()))
                    continue;

                var supportPoints = new List<Tuple<Vector3, Vector3, Guid>>();
                // A vertex becomes a support point, pointing straight down, when IsUndercutPoint
                // accepts it.
                foreach (var modelPointNeighbours in modelData.GetVertexMap())
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    if (!(IsUndercutPoint(modelPointNeighbours)))
                        continue;

                    supportPoints.Add(new Tuple<Vector3, Vector3, Guid>(modelPointNeighbours.Key, VectorExtensions.DownVector(), modelData.GetId()));
                }

                // The contents are copied here before AppendSupportPoints extends the local list;
                // only the tail that method returns is added later, so these points are not added
                // twice.
                s.supportPoints.AddRange(supportPoints);
                s.expiredPercent = 0;
                s.targetPercent = 0.05f;
                s.counterProgress = 0;

                var models = new List<FacetGroup>();
                var indexedEdges = new Dictionary<PendingEdge, List<Tuple<Vector3, Facet>>>();

                // Three slots per facet: slot 3i holds edge AB, 3i+1 edge BC and 3i+2 edge CA of
                // facet i.
                s.trianglesEdges = new Tuple<PendingEdge, Vector3>[modelData.GetFacets().Count * 3];

                // Each iteration writes only its own three slots, so the array needs no lock; only
                // the shared counter and reporting do.
                Parallel.ForEach(modelData.GetFacets(), parallelOptions, (modelTriangle, state, i) =>
                {
                    // Stop blocks further iterations but the current one still runs to its end;
                    // the edge loop that follows checks the token and returns null.
                    if (cancellationTokenSource.IsCancellationRequested)
                        state.Stop();

                    // Each edge is paired with the facet vertex not on it, which TryMergeEdgeGroup
                    // later uses to judge the fold between facets.
                    s.trianglesEdges[3 * i] = CreateTriangleEdge(modelTriangle.GetVertexA(), modelTriangle.GetVertexB(), modelTriangle.GetVertexC());
                    s.trianglesEdges[(3 * i) + 1] = CreateTriangleEdge(modelTriangle.GetVertexB(), modelTriangle.GetVertexC(), modelTriangle.GetVertexA());
                    s.trianglesEdges[(3 * i) + 2] = CreateTriangleEdge(modelTriangle.GetVertexC(), modelTriangle.GetVertexA(), modelTriangle.GetVertexB());

                    lock (s.locker)
                    {
                        ++s.counterProgress;

                        // Counted under the lock instead of using i, because iterations finish out
                        // of order.
                        var percentInThisGroup = (float)s.counterProgress / modelData.GetFacets().Count;
                        // Example: two models, second model (currentModelCount 1) halfway through
                        // the 0.05 to 0.15 phase gives (0.1 * 0.5 + 0.05) * 100 / 2 + 1 * 50 / 2 =
                        // 5 + 25 = 30.
                        var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100 / s.modelsCount + s.currentModelCount * 50 / s.modelsCount);

                        if (actualPercent > s.previousProgress)
                        {
                            reportProgress(actualPercent);
                            s.previousProgress = actualPercent;
                        }
                    }
                });

                s.expiredPercent = 0.05f;
                s.targetPercent = 0.15f;

                for (var i = 0; i < s.trianglesEdges.Length; i++)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    // i / 3 rounded down recovers the facet that produced slot i.
                    AddEdgeToMap(s.trianglesEdges[i], modelData.GetFacets()[(int)Math.Floor(i / 3.0)], indexedEdges);

                    var percentInThisGroup = i / (float)s.trianglesEdges.Length;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100 / s.modelsCount + s.currentModelCount * 50 / s.modelsCount);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }

                // Maps an edge endpoint to indices into s.modelEdges; TryMergeEdgeGroup fills it
                // and the flood fill below empties it.
                var indexedPoints = new Dictionary<Vector3, HashSet<int>>();
                s.modelEdges = new List<PendingEdge>();
                var horizontalEdges = new List<PendingEdge>();

                s.expiredPercent = 0.15f;
                s.targetPercent = 0.2f;
                s.counterProgress = 0;
                // Every shared edge key is tested once; only keys with two or more facets can be
                // kept.
                foreach (var triangleEdges in indexedEdges)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    s.counterProgress++;

                    var percentInThisGroup = s.counterProgress / (float)indexedEdges.Count;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100 / s.modelsCount + s.currentModelCount * 50 / s.modelsCount);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }

                    TryMergeEdgeGroup(triangleEdges, s.modelEdges, horizontalEdges, indexedPoints, overhangAngle);
                }

                // Each CollectConnectedEdges call removes the endpoints it visits, so the
                // dictionary shrinks and the loop ends.
                while (indexedPoints.Any())
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    // Seeds the fill with any edge still indexed; the group is everything
                    // reachable through shared endpoints.
                    var trianglesGroup = CollectConnectedEdges(indexedPoints.First().Value.First(), indexedPoints, s.modelEdges);
                    if (trianglesGroup.Any())
                        models.Add(new FacetGroup(trianglesGroup.Select(x => s.modelEdges[x]).ToList(), new List<Facet>(), models.Count));
                }

                indexedPoints.Clear();

                // Second grouping pass, this time over facets rather than edges, reusing the
                // emptied point index.
                for (var index = 0; index < modelData.GetFacets().Count; index++)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    var triangle = modelData.GetFacets()[index];
                    if (triangle.Angle > overhangAngle)
                        continue;
                    // Facets whose three vertices are all at or below Z 0.2 lie on the build plate
                    // and need no support; 0.2 is the plate cutoff used throughout.
                    if (triangle.GetVertexA().Z <= 0.2f && triangle.GetVertexB().Z <= 0.2f && triangle.GetVertexC().Z <= 0.2f)
                        continue;

                    // Facets are linked by exact Vector3 equality of shared vertex positions.
                    AddPointIndex(triangle.GetVertexA(), index, indexedPoints);
                    AddPointIndex(triangle.GetVertexB(), index, indexedPoints);
                    AddPointIndex(triangle.GetVertexC(), index, indexedPoints);
                }

                while (indexedPoints.Any())
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    var trianglesGroup = CollectConnectedTriangles(indexedPoints.First().Value.First(), indexedPoints, modelData.GetFacets());
                    if (trianglesGroup.Any())
                        models.Add(new FacetGroup(new List<PendingEdge>(), trianglesGroup.Select(x => modelData.GetFacets()[x]).ToList(),
                            models.Count));
                }

                // After this, edge groups that touch a facet group have been folded into it and
                // the list is ordered largest first.
                MergeGroups(ref models);

                var potentialPoints = new List<Tuple<Vector3, Vector3>>();

                s.expiredPercent = 0.2f;
                s.targetPercent = 0.3f;
                s.counterProgress = 0;
                foreach (var bestCandidateGroup in models)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    // Points along the group's edges, each paired with the outward direction of
                    // its edge.
                    var gridsGroup = SampleEdgePillarPoints(bestCandidateGroup.GetElements(), gridStep, edgeOffset);
                    var intersectionsGroup = SampleTriangleGridPoints(bestCandidateGroup.GetFacets(), gridStep, parallelOptions);

                    // Edge points are placed first, so when an edge point and a grid point are
                    // close, the edge point is kept.
                    var points = FilterClosePoints(gridsGroup, intersectionsGroup, groupDistanceSquared, groupZDistance);
                    potentialPoints.AddRange(points);

                    s.counterProgress++;

                    var percentInThisGroup = s.counterProgress / (float)models.Count;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100 / s.modelsCount + s.currentModelCount * 50 / s.modelsCount);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }

                // Mutates supportPoints in place and returns only the points it added for this
                // model.
                var pointsExpandedWithPrevious = AppendSupportPoints(supportPoints, potentialPoints, modelData.GetId(), mergeDistanceSquared, mergeZDistance);

                s.expiredPercent = 0.3f;
                s.targetPercent = 0.5f;
                s.counterProgress = 0;
                foreach (var edgeModelGroup in horizontalEdges)
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    // 1.7 is a squared XY radius (about 1.30 units); a point is nulled when a
                    // plate-level edge passes within it, at most 0.7 below or 0.05 above the
                    // point.
                    RemoveNearbyPoints(edgeModelGroup, pointsExpandedWithPrevious, 1.7f, 0.7f, 0.05f);

                    s.counterProgress++;

                    var percentInThisGroup = s.counterProgress / (float)horizontalEdges.Count;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100 / s.modelsCount + s.currentModelCount * 50 / s.modelsCount);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }

                // RemoveNearbyPoints nulls rather than removes so indices stay stable while edges
                // are processed; the nulls are dropped here.
                pointsExpandedWithPrevious.RemoveAll(x => x == null);

                s.supportPoints.AddRange(pointsExpandedWithPrevious);
                // Moves the per-model offset in the progress formula to the next 50 / modelsCount
                // block.
                s.currentModelCount++;
            }

            stopwatch.Restart();

            if (cancellationTokenSource.IsCancellationRequested)
                return null;

            s.finalSupportStructures = new List<SupportGeneratorBase>(s.supportPoints.Count);
            s.candidateSupportStructures = new List<SupportStructure>(s.supportPoints.Count);

            // From here progress is global, without the per-model division: halfway through this
            // phase reports (0.2 * 0.5 + 0.5) * 100 = 60.
            s.expiredPercent = 0.5f;
            s.targetPercent = 0.7f;
            s.counterProgress = 0;
            Parallel.ForEach(s.supportPoints, parallelOptions, (supportPoint, state) =>
            {
                if (cancellationTokenSource.IsCancellationRequested)
                    state.Stop();

                // Item1 is the contact point, Item2 the direction paired with it, and Item3 the
                // owning model id.
                var model = new SupportStructure(supportPoint.Item1, supportPoint.Item2, tipDiameter, pillarStep, pillarDiameter, pillarGap, activeSupportDistance, new List<Guid> { supportPoint.Item3 }, supportLayers, contactDepth, platformSize);

                // The first pillar node plus eighteen plate-clamped points along tilted directions
                // form the paths TryAttach checks.
                var verifyTrajectoryPoints = new List<Vector3> { model.Nodes.First(x => x.SupportType == PartKind.Pillar).Point };
                // Nine variants at tilt 0.3 and nine at 0.6.
                foreach (var p in GetDirectionVariants(supportPoint.Item2, 0.3f).Concat(GetDirectionVariants(supportPoint.Item2, 0.6f)).ToList())
                    verifyTrajectoryPoints.Add(model.ClampToBuildPlate(supportPoint.Item1, p, true, activeSupportDistance, platformSize));

                // A null result drops the point, true makes the structure final, false keeps it as
                // a join candidate.
                var isFinal = model.TryAttach(verifyTrajectoryPoints, modelsData, checkModelCollisions);
                // The lists are ordinary List instances added to from parallel iterations, so adds
                // and progress go through the lock.
                lock (s.locker)
                {
                    if (isFinal != null)
                    {
                        if (isFinal.Value)
                            s.finalSupportStructures.Add(model);
                        else s.candidateSupportStructures.Add(model);
                    }

                    var percentInThisGroup = ++s.counterProgress / (float)s.supportPoints.Count;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }
            });

            if (cancellationTokenSource.IsCancellationRequested)
                return null;

            // Parallel adds leave the order arbitrary; sorting by the top pillar point's Z, then
            // X, then Y makes the joining below process the lowest candidates first and
            // repeatable.
            s.candidateSupportStructures = s.candidateSupportStructures.Select(candidateSupportStructure => new
            {
                candidateSupportStructure,
                topPillarPoint = candidateSupportStructure.Nodes.First(p => p.SupportType == PartKind.Pillar).Point
            }).OrderBy(a => a.topPillarPoint.Z)
                .ThenBy(a => a.topPillarPoint.X)
                .ThenBy(a => a.topPillarPoint.Y)
                .Select(a => a.candidateSupportStructure).ToList();

            if (joinSupports)
            {
                s.expiredPercent = 0.7f;
                s.targetPercent = 0.9f;
                // Holds the starting candidate count, so the fraction below is the share of
                // candidates consumed.
                s.counterProgress = s.candidateSupportStructures.Count;
                while (s.candidateSupportStructures.Any())
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                        return null;

                    // The lowest remaining candidate becomes the trunk; it is removed so it is not
                    // offered as its own branch.
                    var mainStructure = s.candidateSupportStructures.First();
                    s.candidateSupportStructures.RemoveAt(0);
                    var joinedStructure = new TreeSupport(mainStructure, supportDistance, treeSupportDistance);

                    // At most 22 rounds, and each round attaches at most one branch.
                    for (var i = 1; i < 23; i++)
                    {
                        var protectedStructures = new List<Tuple<SupportStructure, float>>(s.candidateSupportStructures.Count);

                        foreach (var candidate in s.candidateSupportStructures)
                        {
                            // Recomputed every round because the anchor distance depends on
                            // branches already added.
                            var distance = joinedStructure.DistanceToAnchor(candidate);
                            if (distance < branchDistance)
                                protectedStructures.Add(new Tuple<SupportStructure, float>(candidate, distance));
                        }

                        // Candidates are tried nearest first; a rejected one is dropped only for
                        // this round.
                        protectedStructures = protectedStructures.OrderBy(x => x.Item2).ToList();
                        while (protectedStructures.Any())
                        {
                            var nearest = protectedStructures.First().Item1;
                            // On success the candidate leaves the pool for good and the round
                            // ends.
                            if (joinedStructure.TryAddBranch(nearest, branchDistance, modelsData, platformSize))
                            {
                                s.candidateSupportStructures.Remove(nearest);
                                break;
                            }

                            protectedStructures.RemoveAt(0);
                        }

                        // The list empties only when no candidate in range was accepted, so no
                        // later round can add more.
                        if (!protectedStructures.Any())
                            break;
                    }

                    // Fewer than two Contact nodes means no branch was attached, and the plain
                    // trunk is kept instead of the tree.
                    if (joinedStructure.Nodes.Count(x => x.SupportType == PartKind.Contact) >= 2)
                        s.finalSupportStructures.Add(joinedStructure);
                    else s.finalSupportStructures.Add(mainStructure);

                    // Example: 40 starting candidates with 10 left gives 30 / 40 = 0.75, so (0.2 *
                    // 0.75 + 0.7) * 100 = 85.
                    var percentInThisGroup = (float)(s.counterProgress - s.candidateSupportStructures.Count) / s.counterProgress;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }
                // The closing phase then runs from 90 to 100.
                s.expiredPercent = 0.9f;
            }
            else
            {
                // Without joining, every candidate is final and the closing phase spans 70 to 100.
                s.finalSupportStructures.AddRange(s.candidateSupportStructures);
                s.expiredPercent = 0.7f;
            }

            if (cancellationTokenSource.IsCancellationRequested)
                return null;

            s.targetPercent = 1f;
            s.counterProgress = 0;
            Parallel.For(0, s.finalSupportStructures.Count, (i, state) =>
            {
                if (cancellationTokenSource.IsCancellationRequested)
                    state.Stop();

                var structure = s.finalSupportStructures[i];
                // A true result drops the structure; its slot is nulled instead of removed because
                // other iterations index the list concurrently.
                if (structure.TryAddSupport(modelsData, checkModelCollisions, supportLayers))
                {
                    s.finalSupportStructures[i] = null;
                }
                else
                {
                    structure.Generate();
                }

                lock (s.locker)
                {
                    // Count still includes nulled slots, since they are never removed during the
                    // loop.
                    var percentInThisGroup = ++s.counterProgress / (float)s.finalSupportStructures.Count;
                    var actualPercent = (int)(((s.targetPercent - s.expiredPercent) * percentInThisGroup + s.expiredPercent) * 100);

                    if (actualPercent > s.previousProgress)
                    {
                        reportProgress(actualPercent);
                        s.previousProgress = actualPercent;
                    }
                }
            });

            if (cancellationTokenSource.IsCancellationRequested)
                return null;

            reportProgress(100);
            // Nulls left by TryAddSupport are filtered out.
            return s.finalSupportStructures.Where(x => x != null).ToList();
        }

        /// <summary>
        /// A vertex qualifies only when GetTolerance is negative, it lies above Z 0.2, and every
        /// neighbour is more than 0.01 above it; an empty neighbour set passes, because All is true
        /// on no elements.
        /// </summary>
        internal bool IsUndercutPoint(KeyValuePair<Vector3, VertexSelection> modelPointNeighbours)
        {
            if (modelPointNeighbours.Value.GetTolerance() >= 0 || modelPointNeighbours.Key.Z <= 0.2f)
                return false;

            return modelPointNeighbours.Value.GetVertexSet().All(p => p.Z > modelPointNeighbours.Key.Z + 0.01f);
        }

        /// <summary>
        /// Folds the value from AngleBetween into 0..90 and stores it on the edge; overhangAngle is
        /// compared with it. Traced: 0 gives 90, 90 gives 0, 180 gives -90 then 90, and 120 gives
        /// -30, then 150, then 30.
        /// </summary>
        internal Tuple<PendingEdge, Vector3> CreateTriangleEdge(Vector3 a, Vector3 b, Vector3 c)
        {
            var superSortedAngle = (int)Math.Round(VectorExtensions.AngleBetween(a - b, VectorExtensions.UpVector()));
            superSortedAngle = 90 - superSortedAngle;

            if (superSortedAngle < 0)
                superSortedAngle += 180;

            if (superSortedAngle > 90)
                superSortedAngle = 180 - superSortedAngle;

            return new Tuple<PendingEdge, Vector3>(new PendingEdge(a, b, superSortedAngle), c);
        }

        /// <summary>
        /// Collects, per edge key, the opposite vertex and facet of each facet producing an equal
        /// key, so an edge shared by two facets ends with two entries.
        /// </summary>
        internal void AddEdgeToMap(Tuple<PendingEdge, Vector3> edge, Facet facet, Dictionary<PendingEdge, List<Tuple<Vector3, Facet>>> edgeMap)
        {
            if (edgeMap.TryGetValue(edge.Item1, out var group))
                group.Add(new Tuple<Vector3, Facet>(edge.Item2, facet));
            else edgeMap.Add(edge.Item1, new List<Tuple<Vector3, Facet>> { new Tuple<Vector3, Facet>(edge.Item2, facet) });
        }

        /// <summary>
        /// Tests each pair of facets on a shared edge; the edge goes to horizontalEdges when it
        /// lies on the plate or at a steep fold, and to modelEdges, with its endpoints indexed,
        /// when it sits lower than both far vertices. It returns after the first such match, so an
        /// edge joins modelEdges at most once, but it can join horizontalEdges once per qualifying
        /// pair.
        /// </summary>
        internal void TryMergeEdgeGroup(KeyValuePair<PendingEdge, List<Tuple<Vector3, Facet>>> edgeGroup, List<PendingEdge> modelEdges, List<PendingEdge> horizontalEdges, Dictionary<Vector3, HashSet<int>> indexedPoints, int maxAngle)
        {
            if (edgeGroup.Value.Count >= 2)
            {
                var edge = edgeGroup.Key;
                var start = edge.GetStart();
                var end = edge.GetEnd();

                for (var i = 0; i < edgeGroup.Value.Count - 1; i++)
                {
                    var firstPoint = edgeGroup.Value[i].Item1;
                    var firstFacet = edgeGroup.Value[i].Item2;

                    for (var j = i + 1; j < edgeGroup.Value.Count; j++)
                    {
                        var secondPoint = edgeGroup.Value[j].Item1;
                        var secondFacet = edgeGroup.Value[j].Item2;

                        // Pairs where both facets face upward are skipped; at least one must face
                        // down or be vertical.
                        if (firstFacet.Normal.Z >= 0.0005f && secondFacet.Normal.Z >= 0.0005f)
                            continue;

                        // An edge with both ends on the plate is recorded only when a far vertex
                        // rises above 0.02, and never becomes a ridge edge.
                        if (start.Z <= 0.2f && end.Z <= 0.2f)
                        {
                            if (firstPoint.Z > 0.02f || secondPoint.Z > 0.02f)
                                horizontalEdges.Add(edge);

                            continue;
                        }

                        // The smaller of the two dot products between the directions from the
                        // first far vertex to each edge end and the second facet's Normal.
                        var dotProduct = Math.Min(Vector3.Dot(Vector3.Normalize(start - firstPoint), secondFacet.Normal), Vector3.Dot(Vector3.Normalize(end - firstPoint), secondFacet.Normal));
                        // The negated form is also true when the dot product is NaN; at or below
                        // -0.1 the first far vertex lies on the side of the second facet's plane
                        // that its Normal points to.
                        if (!(dotProduct > -0.1f))
                        {
                            // Recorded when one facet's Angle is at least 45 and the other's at
                            // most 60.
                            if (firstFacet.Angle >= 45 && secondFacet.Angle <= 60 || secondFacet.Angle >= 45 && firstFacet.Angle <= 60)
                                horizontalEdges.Add(edge);
                        }

                        if (edge.Angle <= maxAngle)
                        {
                            var projectedFirst = VectorExtensions.ProjectOntoLine(start, end, firstPoint);
                            var projectedSecond = VectorExtensions.ProjectOntoLine(start, end, secondPoint);
                            var firstDistance = Math.Min((start - firstPoint).Length(), (end - firstPoint).Length());
                            var secondDistance = Math.Min((start - secondPoint).Length(), (end - secondPoint).Length());

                            // Each far vertex is projected onto the edge line; one projection must
                            // lie more than 0.02 below its vertex, and the other below its vertex
                            // plus 0.0005 per unit of distance to the nearer edge end.
                            if (projectedFirst.Z < firstPoint.Z - 0.02f && projectedSecond.Z < secondPoint.Z + secondDistance * 0.0005f ||
                                projectedSecond.Z < secondPoint.Z - 0.02f && projectedFirst.Z < firstPoint.Z + firstDistance * 0.0005f)
                            {
                                dotProduct = Math.Min(Vector3.Dot(Vector3.Normalize(start - firstPoint), secondFacet.Normal), Vector3.Dot(Vector3.Normalize(end - firstPoint), secondFacet.Normal));
                                // Above 0.1 the first far vertex lies on the side of the second
                                // facet's plane opposite its Normal.
                                if (dotProduct > 0.1f)
                                {
                                    // Endpoints are indexed with the edge's future position in
                                    // modelEdges, so the index must be taken before the Add.
                                    AddPointIndex(start, modelEdges.Count, indexedPoints);
                                    AddPointIndex(end, modelEdges.Count, indexedPoints);
                                    modelEdges.Add(edge);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends index to the set for point, creating the set on first use; a HashSet ignores a
        /// repeated index.
        /// </summary>
        internal void AddPointIndex(Vector3 point, int index, Dictionary<Vector3, HashSet<int>> indexedPoints)
        {
            if (indexedPoints.TryGetValue(point, out var forPointTrianglesGroup))
                forPointTrianglesGroup.Add(index);
            else indexedPoints.Add(point, new HashSet<int> { index });
        }

        /// <summary>
        /// Depth-first fill over edges linked by shared endpoints. Each endpoint key is removed
        /// once expanded, which stops revisits and shrinks the caller's dictionary; the seed enters
        /// the result through its own endpoint entry.
        /// </summary>
        internal List<int> CollectConnectedEdges(int startIndex, Dictionary<Vector3, HashSet<int>> indexedPoints, List<PendingEdge> edges)
        {
            var theResult = new HashSet<int>();
            var potentialTrianglesGroup = new Stack<int>();
            potentialTrianglesGroup.Push(startIndex);

            do
            {
                var alpha = potentialTrianglesGroup.Pop();

                if (indexedPoints.TryGetValue(edges[alpha].GetStart(), out var forPointTrianglesGroup))
                {
                    foreach (var beta in forPointTrianglesGroup)
                    {
                        if (theResult.Add(beta))
                            potentialTrianglesGroup.Push(beta);
                    }
                    // Removing the key after expansion keeps the outer loop in GenerateSupports
                    // from picking this endpoint again.
                    indexedPoints.Remove(edges[alpha].GetStart());
                }

                if (indexedPoints.TryGetValue(edges[alpha].GetEnd(), out forPointTrianglesGroup))
                {
                    foreach (var beta in forPointTrianglesGroup)
                    {
                        if (theResult.Add(beta))
                            potentialTrianglesGroup.Push(beta);
                    }
                    indexedPoints.Remove(edges[alpha].GetEnd());
                }
            }
            while (potentialTrianglesGroup.Any());

            return theResult.ToList();
        }

        /// <summary>
        /// The same fill as CollectConnectedEdges, linking facets through any of their three vertex
        /// positions and removing each vertex key once expanded.
        /// </summary>
        internal List<int> CollectConnectedTriangles(int startIndex, Dictionary<Vector3, HashSet<int>> indexedPoints, List<Facet> facets)
        {
            var theResult = new HashSet<int>();
            var potentialTrianglesGroup = new Stack<int>();
            potentialTrianglesGroup.Push(startIndex);

            do
            {
                var alpha = potentialTrianglesGroup.Pop();
                if (indexedPoints.TryGetValue(facets[alpha].GetVertexA(), out var forPointTrianglesGroup))
                {
                    foreach (var beta in forPointTrianglesGroup)
                    {
                        if (theResult.Add(beta))
                            potentialTrianglesGroup.Push(beta);
                    }
                    indexedPoints.Remove(facets[alpha].GetVertexA());
                }

                if (indexedPoints.TryGetValue(facets[alpha].GetVertexB(), out forPointTrianglesGroup))
                {
                    foreach (var beta in forPointTrianglesGroup)
                    {
                        if (theResult.Add(beta))
                            potentialTrianglesGroup.Push(beta);
                    }
                    indexedPoints.Remove(facets[alpha].GetVertexB());
                }

                if (indexedPoints.TryGetValue(facets[alpha].GetVertexC(), out forPointTrianglesGroup))
                {
                    foreach (var beta in forPointTrianglesGroup)
                    {
                        if (theResult.Add(beta))
                            potentialTrianglesGroup.Push(beta);
                    }
                    indexedPoints.Remove(facets[alpha].GetVertexC());
                }
            }
            while (potentialTrianglesGroup.Any());

            return theResult.ToList();
        }

        /// <summary>
        /// Maps every edge to its owning group, then for each live group finds edge groups that own
        /// one of its facet edges and absorbs their edges, marking the absorbed groups with
        /// revision -1. Only groups with facets can absorb, since the edge groups have none.
        /// </summary>
        internal void MergeGroups(ref List<FacetGroup> groups)
        {
            var edgeOwners = new Dictionary<PendingEdge, Tuple<PendingEdge, FacetGroup>>();
            foreach (var group in groups)
            {
                foreach (var e in group.GetElements())
                {
                    // Dictionary.Add throws on a repeated key, so an edge may belong to one group
                    // only.
                    edgeOwners.Add(e, new Tuple<PendingEdge, FacetGroup>(e, group));
                }
            }
            foreach (var group in groups)
            {
                if (group.GetRevision() == -1)
                    continue;

                var adjacentGroups = new HashSet<FacetGroup>();
                foreach (var facet in group.GetFacets())
                {
                    // Built with angle 0 only as a lookup key; a hit depends on how PendingEdge
                    // defines equality.
                    if (edgeOwners.TryGetValue(new PendingEdge(facet.GetVertexA(), facet.GetVertexB(), 0), out var owner))
                    {
                        // The owning edge is toggled with the facet vertex off that edge, even
                        // when its group was already absorbed elsewhere; SampleEdgePillarPoints
                        // reads that value through GetPending.
                        owner.Item1.TogglePending(facet.GetVertexC());
                        adjacentGroups.Add(owner.Item2);
                    }

                    if (edgeOwners.TryGetValue(new PendingEdge(facet.GetVertexB(), facet.GetVertexC(), 0), out owner))
                    {
                        owner.Item1.TogglePending(facet.GetVertexA());
                        adjacentGroups.Add(owner.Item2);
                    }

                    if (edgeOwners.TryGetValue(new PendingEdge(facet.GetVertexC(), facet.GetVertexA(), 0), out owner))
                    {
                        owner.Item1.TogglePending(facet.GetVertexB());
                        adjacentGroups.Add(owner.Item2);
                    }
                }

                // A group already absorbed by an earlier facet group keeps its edges there.
                adjacentGroups.RemoveWhere(x => x.GetRevision() == -1);
                foreach (var e in adjacentGroups)
                {
                    group.GetElements().AddRange(e.GetElements());
                    e.SetRevision(-1);
                }
            }

            // Absorbed groups are dropped and the rest are ordered by GetTotalCount, largest
            // first.
            groups = groups.Where(x => x.GetRevision() > -1).OrderByDescending(x => x.GetTotalCount()).ToList();
        }

        /// <summary>
        /// Spaces points step apart along each edge, offset from both ends, each tagged with the
        /// edge's outward direction.
        /// </summary>
        internal List<Tuple<Vector3, Vector3>> SampleEdgePillarPoints(List<PendingEdge> edges, float step, float offset)
        {
            var result = new List<Tuple<Vector3, Vector3>>();
            foreach (var edge in edges)
            {
                var lower = edge.GetStart();
                var upper = edge.GetEnd();

                // Swaps ends so sampling always runs from the lower end upward.
                if (lower.Z > upper.Z)
                {
                    upper = edge.GetStart();
                    lower = edge.GetEnd();
                }

                var span = upper - lower;
                var direction = Vector3.Normalize(span);
                // Example: length 3, offset 0.2, step 0.6 gives floor(2.6 / 0.6) = 4, so five
                // points at 0.2, 0.8, 1.4, 2.0 and 2.6 along the edge.
                var stepCount = (int)Math.Floor((span.Length() - 2 * offset) / step);
                var vecStep = direction * step;
                var point = lower + direction * offset;

                // An edge shorter than twice the offset gets a single point at its midpoint.
                if (stepCount < 0)
                {
                    stepCount = 0;
                    point = (lower + upper) / 2f;
                }

                // The plate-level point under the upper end, or under the lower end when both ends
                // are level.
                var dir = (lower.Z >= upper.Z ? new Vector3(lower.X, lower.Y, 0) : new Vector3(upper.X, upper.Y, 0));
                // Points from the edge line toward that plate point; for a level edge above the
                // plate this is straight down.
                var outward = Vector3.Normalize(dir - VectorExtensions.ProjectOntoLine(lower, upper, dir));
                if (edge.GetPending().HasValue)
                {
                    // Parsed as "rising edge" OR "lower end level with the pending vertex within
                    // 0.0005", because && binds tighter than ||.
                    if (lower.Z < upper.Z - 0.0005f || lower.Z > edge.GetPending().Value.Z - 0.0005f && lower.Z < edge.GetPending().Value.Z + 0.0005f)
                    {
                        // Rotating the edge a quarter turn about outward gives a direction
                        // perpendicular to both.
                        var matrix = Matrix4x4.CreateFromAxisAngle(outward, (float)Math.PI / 2);
                        var side = Vector3.Normalize(Vector3.Transform(span, matrix));
                        var towardPending = Vector3.Normalize(edge.GetPending().Value - lower);
                        var angleToSide = VectorExtensions.AngleBetween(towardPending, side);
                        var angleToOpposite = VectorExtensions.AngleBetween(towardPending, -side);
                        // Shifts every sample by offset toward whichever side faces the pending
                        // vertex.
                        point += (angleToSide < angleToOpposite ? side : -side) * offset;
                    }
                }
                for (var i = 0; i <= stepCount; i++)
                {
                    var coords = point + i * vecStep;
                    // Samples at or below the plate cutoff are skipped.
                    if (coords.Z <= 0.2f)
                        continue;

                    result.Add(new Tuple<Vector3, Vector3>(coords, outward));
                }
            }
            return result;
        }

        /// <summary>
        /// Casts a regular XY grid upward through the facets and keeps the hits above the plate,
        /// each with its facet's Normal; small patches get one centroid per facet instead.
        /// </summary>
        internal List<Tuple<Vector3, Vector3>> SampleTriangleGridPoints(List<Facet> facets, float step, ParallelOptions parallelOptions)
        {
            var points = new List<Tuple<Vector3, Vector3>>();
            var vertices = facets.SelectMany(x => x.GetVertices()).ToList();
            // An empty facet list returns no points.
            if (!facets.Any())
                return points;

            var bounds = new BoundingBox(vertices);
            var width = bounds.Width();
            // Example: width 2.0, step 0.6 gives 3 steps with 0.2 left over, so columns start at
            // MinX + 0.1 and run to MinX + 1.9, four in all.
            var widthFit = (int)Math.Floor(Math.Round(width, 2) / step);
            var sw = bounds.MinX + (width - widthFit * step) / 2;
            var height = bounds.Height();
            var heightFit = (int)Math.Floor(Math.Round(height, 2) / step);
            var sh = bounds.MinY + (height - heightFit * step) / 2;

            // The grid is used when either direction fits more than one step.
            if (widthFit > 1 || heightFit > 1)
            {
                var gridPoints = new List<Vector3>((widthFit + 1) * (heightFit + 1));
                for (var i = 0; i <= widthFit; i++)
                {
                    for (var j = 0; j <= heightFit; j++)
                    {
                        gridPoints.Add(new Vector3(sw + i * step, sh + j * step, 0));
                    }
                }

                // Results are stored by facet index, so the merged order follows the facet list
                // and not thread timing.
                var gridsIntersections = new Tuple<List<Vector3>, Facet>[facets.Count];
                Parallel.ForEach(facets, parallelOptions, (triangle, state, i) =>
                  {
                      if (cancellationTokenSource.IsCancellationRequested)
                          state.Stop();

                      var intersections = new List<Vector3>();
                      // Collects the points where upward rays from the grid hit this facet, as
                      // reported by CollectBoundedRayHits.
                      GeometryHelpers.CollectBoundedRayHits(triangle, gridPoints, VectorExtensions.UpVector(),
                          intersections);

                      gridsIntersections[i] = new Tuple<List<Vector3>, Facet>(intersections, triangle);
                  });

                foreach (var i in gridsIntersections)
                {
                    // Slots stay null for facets skipped after the loop was stopped.
                    if (i == null)
                        continue;

                    foreach (var v in i.Item1)
                    {
                        if (v.Z <= 0.2f)
                            continue;

                        points.Add(new Tuple<Vector3, Vector3>(v, i.Item2.Normal));
                    }
                }
            }
            else
            {
                // Small patch: one point per facet at its centroid.
                foreach (var i in facets)
                {
                    var vec = i.GetVertexA();
                    var vec2 = i.GetVertexB();
                    var vec3 = i.GetVertexC();
                    var point = new Vector3((vec.X + vec2.X + vec3.X) / 3, (vec.Y + vec2.Y + vec3.Y) / 3, (vec.Z + vec2.Z + vec3.Z) / 3);
                    if (point.Z <= 0.2f)
                        continue;

                    points.Add(new Tuple<Vector3, Vector3>(point, i.Normal));
                }
            }

            return points;
        }

        /// <summary>
        /// Greedy thinning: points are kept in order, and one is skipped when a kept point lies
        /// within xyDistanceSquared in XY and strictly within zDistance in height. Edge points,
        /// sorted by Z, all come before grid points, so they claim space first.
        /// </summary>
        internal List<Tuple<Vector3, Vector3>> FilterClosePoints(List<Tuple<Vector3, Vector3>> edgePoints, List<Tuple<Vector3, Vector3>> gridPoints, float xyDistanceSquared, float zDistance)
        {
            var merged = new List<Tuple<Vector3, Vector3>>();

            foreach (var groupPoint in edgePoints.OrderBy(p => p.Item1.Z).ThenBy(p => p.Item2.Z).Concat(gridPoints.OrderBy(p => p.Item1.Z).ThenBy(p => p.Item2.Z)).ToList())
            {
                if (merged.Any(p => VectorExtensions.SquaredDistanceXY(p.Item1, groupPoint.Item1) < xyDistanceSquared && p.Item1.Z < groupPoint.Item1.Z + zDistance && p.Item1.Z > groupPoint.Item1.Z - zDistance))
                    continue;
                merged.Add(groupPoint);
            }
            return merged;
        }

        /// <summary>
        /// Adds new points to existingPoints itself, tagged with modelId, skipping any near a point
        /// already in that list, including ones added earlier in this call. Returns only the added
        /// tail.
        /// </summary>
        internal List<Tuple<Vector3, Vector3, Guid>> AppendSupportPoints(List<Tuple<Vector3, Vector3, Guid>> existingPoints, List<Tuple<Vector3, Vector3>> newPoints, Guid modelId, float xyDistanceSquared, float zDistance)
        {
            var t = existingPoints;
            var previousPointsCount = existingPoints.Count;
            // Lower points are placed first, so where two crowd each other the lower one stays.
            newPoints = newPoints.OrderBy(p => p.Item1.Z).ThenBy(p => p.Item2.Z).ToList();
            foreach (var groupPoint in newPoints)
            {
                if (t.Any(p => VectorExtensions.SquaredDistanceXY(p.Item1, groupPoint.Item1) < xyDistanceSquared && p.Item1.Z < groupPoint.Item1.Z + zDistance && p.Item1.Z > groupPoint.Item1.Z - zDistance))
                    continue;
                t.Add(new Tuple<Vector3, Vector3, Guid>(groupPoint.Item1, groupPoint.Item2, modelId));
            }
            return t.Skip(previousPointsCount).ToList();
        }

        /// <summary>
        /// Nulls every point whose nearest point on the edge segment lies within xyDistanceSquared
        /// in XY and between belowDistance under and aboveDistance over the point; already-nulled
        /// entries are skipped.
        /// </summary>
        internal void RemoveNearbyPoints(PendingEdge edge, List<Tuple<Vector3, Vector3, Guid>> points, float xyDistanceSquared, float belowDistance, float aboveDistance)
        {
            var start = edge.GetStart();
            var end = edge.GetEnd();
            var direction = end - start;
            var lengthSquared = Vector3.DistanceSquared(start, end);

            for (int i = 0; i < points.Count; i++)
            {
                var point = points[i];

                if (point == null)
                    continue;

                // Parameter of the projection onto the edge line, clamped to 0..1 so the nearest
                // point stays between the endpoints.
                var t = Vector3.Dot(point.Item1 - start, direction) / lengthSquared;

                if (t < 0)
                    t = 0;
                if (t > 1)
                    t = 1;

                var closest = start + t * direction;
                if (VectorExtensions.SquaredDistanceXY(closest, point.Item1) < xyDistanceSquared && closest.Z > point.Item1.Z - belowDistance && closest.Z < point.Item1.Z + aboveDistance)
                    points[i] = null;
            }
        }

        /// <summary>
        /// Tilts a by b upward and toward each of the eight compass directions, then normalizes.
        /// With a = (0, 0, -1) and b = 0.3, the first stays (0, 0, -1) and the second is about (0,
        /// -0.287, -0.958).
        /// </summary>
        private List<Vector3> GetDirectionVariants(Vector3 a, float b)
        {
            return new List<Vector3>
            {
                Vector3.Normalize(a + new Vector3(0, 0, b)),
                Vector3.Normalize(a + new Vector3(0, -b, 0)),
                Vector3.Normalize(a + new Vector3(b, -b, 0)),
                Vector3.Normalize(a + new Vector3(b, 0, 0)),
                Vector3.Normalize(a + new Vector3(b, b, 0)),
                Vector3.Normalize(a + new Vector3(0, b, 0)),
                Vector3.Normalize(a + new Vector3(-b, b, 0)),
                Vector3.Normalize(a + new Vector3(-b, 0, 0)),
                Vector3.Normalize(a + new Vector3(-b, -b, 0))
            };
        }

        /// <summary>
        /// Mutable state shared by GenerateSupports and its parallel lambdas: progress bookkeeping
        /// plus the working lists of each stage.
        /// </summary>
        private sealed class SupportProgressState
        {
            /// <summary>
            /// Guards the shared counters, progress reporting and structure lists inside parallel
            /// loops.
            /// </summary>
            public object locker;
            public int counterProgress;
            public float targetPercent;
            public float expiredPercent;
            public int modelsCount;
            /// <summary>
            /// A float, so currentModelCount * 50 / modelsCount divides in floating point and gives
            /// fractional offsets for model counts that don't divide 50.
            /// </summary>
            public float currentModelCount;
            public int previousProgress;
            public List<SupportGeneratorBase> finalSupportStructures;
            public List<SupportStructure> candidateSupportStructures;
            public List<Tuple<Vector3, Vector3, Guid>> supportPoints;
            public Tuple<PendingEdge, Vector3>[] trianglesEdges;
            public List<PendingEdge> modelEdges;
        }
    }
}
