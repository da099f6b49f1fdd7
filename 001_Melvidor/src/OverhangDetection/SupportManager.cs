/*
 * Places and manages print supports for loaded models. Points on a model's underside are found by
 * casting five short rays near a position against the triangles of every model whose bounds
 * contain it; FindLowestIntersection then averages the hits near the lowest one into a single
 * point and normal. Pillar or tree supports are built from those points, attached to the models,
 * generated and checked for collision. The manager's own supports list is used by
 * AutomaticSupport, CreateSupports, UpdateSupport, MoveSupport and RemoveSupports, while
 * AddSupport, FindSupportById, GetSupports, RemoveSupport and ClearSupports work on the list held
 * by the current SupportState. Picked points gathered by PickSupportPoint wait in that state until
 * a tree support consumes them or a call clears them.
 */
using FacetModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using Melvidor.Data;

namespace OverhangDetection
{
    public partial class SupportManager
    {
        /// <summary>
        /// Holds the loaded models, the state's support list and the pending picked points. The
        /// constructor does not assign it; ResetCurrentState gives it a fresh SupportState, and
        /// every delegating call reads it.
        /// </summary>
        private SupportState currentState;

        /// <summary>
        /// Trigonometric constants set once by the static constructor: about -0.7071, 0.8660,
        /// -1.7321, 0.7071 and 0.8660, in the order declared.
        /// </summary>
        internal static readonly float NegativeCosQuarterPi;
        internal static readonly float SinSixtyDegrees;
        internal static readonly float TanOneTwentyDegrees;
        internal static readonly float CosQuarterPi;
        internal static readonly float CosThirtyDegrees;

        private SupportState GetCurrentState()
        {
            return currentState;
        }

        private void SetCurrentState(SupportState state)
        {
            currentState = state;
        }

        /// <summary>
        /// Empties the manager's supports and exclusion zones only; the current state, its models,
        /// support list and picked points are kept.
        /// </summary>
        public void ResetCaches()
        {
            supports.Clear();
            exclusionZones.Clear();
        }

        /// <summary>
        /// Replaces the whole state, dropping its models, support list and picked points; the
        /// manager's own supports list is left as it is.
        /// </summary>
        public void ResetCurrentState()
        {
            SetCurrentState(new SupportState());
        }

        public bool LoadModels(List<Melvidor.Data.Model3> selectedModels, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            return GetCurrentState().LoadModels(selectedModels, progressChanged, cancellationTokenSource);
        }

        public List<Support2> AutomaticSupport(List<Guid> selectedModelsIds, int supportAngleThreshold, bool supportFromPlate, float pillarDensity, float ballSize, float tipDepth, float tipSize, float tipLength, float pillarSize, float branchSize, int numberBottomTips, float tipLengthDown, bool useTrees, BuildPlatform platformSize, Action<int> progressChanged, CancellationTokenSource cancellationTokenSource)
        {
            // A cancellation thrown while supports are generated is swallowed here, so the caller
            // gets null, the same as when the state itself returns null.
            try
            {
                List<Support2> supportList = GetCurrentState().AutomaticSupport(
                    selectedModelsIds, supportAngleThreshold, supportFromPlate, 
                    pillarDensity, ballSize, tipDepth, tipSize, tipLength, pillarSize, branchSize, numberBottomTips, tipLengthDown, useTrees, 
                    platformSize, progressChanged, cancellationTokenSource);

                // Only a non-null result is appended to the manager's supports; the same list is
                // returned to the caller.
                if (supportList != null)
                {
                    supports.AddRange(supportList);
                }

                return supportList;
            }
            catch (OperationCanceledException)
            {
                
            }
            return null;
        }

        /// <summary>
        /// Builds one support at a single position, prepared and generated. Unlike CreateSupports,
        /// it is not attached to models, not checked for collision and not stored in any list.
        /// </summary>
        public MeshBase CreateSupport(Vector3 position, SupportKind type, float length, float angle, float diameter, float shift, float height, float ballSize, int finalShapeOnThisLayer, float rotationAngle, bool manual, BuildPlatform platformSize)
        {
            Support2 supportSegment;
            switch (type)
            {
                case SupportKind.Full:
                    supportSegment = CreatePillarSupport(
                        position, length, angle, diameter, shift, height, finalShapeOnThisLayer, rotationAngle, platformSize);
                    break;
                case SupportKind.Y:
                    // A tree from one clicked position; the type string passed below makes
                    // CreateTreeSupport also append every pending picked point.
                    List<Vector3> ys = new List<Vector3> { position }; 
                    supportSegment = CreateTreeSupport(
                        ys, length, angle, diameter, shift, height, ballSize, finalShapeOnThisLayer, rotationAngle, manual, StringLookup.StringTable.GetString(79082), platformSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.StringTable.GetString(79108), type, null);
            }

            // Null means no usable surface was hit above the height cut-off in
            // FindLowestIntersection.
            if (supportSegment != null)
            {
                supportSegment.Prepare();
                supportSegment.Generate();
            }

            return supportSegment;
        }

        /// <summary>
        /// For Full only the first position is used, and LINQ First throws on an empty list. For Y
        /// the other type string is passed, so pending picked points are cleared rather than added.
        /// </summary>
        public MeshBase CreateSupports(List<Vector3> ys, SupportKind type, float length, float angle, float diameter, float shift, float height, int finalShapeOnThisLayer, float ballSize, float rotationAngle, bool manual, BuildPlatform platformSize)
        {
            Support2 supportSegment;
            switch (type)
            {
                case SupportKind.Full:
                    supportSegment = CreatePillarSupport(
                        ys.First(), length, angle, diameter, shift, height, finalShapeOnThisLayer, rotationAngle, platformSize);
                    break;
                case SupportKind.Y:
                    supportSegment = CreateTreeSupport(
                        ys, length, angle, diameter, shift, height, ballSize, finalShapeOnThisLayer, rotationAngle, manual, StringLookup.StringTable.GetString(74960), platformSize);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringLookup.StringTable.GetString(79108), type, null);
            }

            if (supportSegment != null)
            {
                // Attach and generate before the collision test, so the test runs on the final
                // geometry.
                supportSegment.AttachToModels(GetCurrentState().GetModels(), finalShapeOnThisLayer);
                supportSegment.Generate();
                supportSegment.IsColliding = supportSegment.IntersectsModels(GetCurrentState().GetModels(), Guid.Empty);

                // A colliding support is still returned, so the caller can show it, but it is not
                // stored.
                if (!supportSegment.IsColliding)
                {
                    supports.Add(supportSegment);
                }
            }

            return supportSegment;
        }

        /// <summary>
        /// Returns null when no ray hits a triangle or when the lowest hit is at Z 0.2 or below.
        /// The pillar is tied to the single model that owns the lowest hit.
        /// </summary>
        private PillarSupport CreatePillarSupport(Vector3 position, float length, float angle, float diameter, float shift, float height, int endLayer, float rotationAngle, BuildPlatform platformSize)
        {
            List<Tuple<Vector3, Facet, Guid>> intersections = FindIntersections(position);
            if (intersections.Any())
            {
                Tuple<Vector3, Vector3, Guid> intersection = FindLowestIntersection(intersections);

                if (intersection == null)
                {
                    return null;
                }

                List<Guid> ids = new List<Guid> {intersection.Item3};
                return new PillarSupport(intersection.Item1, intersection.Item2, length, angle, diameter, shift, height, ids, endLayer, rotationAngle, platformSize);
            }

            return null;
        }

        /// <summary>
        /// Collects one averaged surface point and normal per position; the two lists stay
        /// index-aligned because they are always appended together. Model ids are kept without
        /// duplicates, so two hits on the same model give one id. Positions with no valid hit are
        /// skipped, and null is returned only if no point remains.
        /// </summary>
        private TreeSupport CreateTreeSupport(List<Vector3> ys, float length, float angle, float diameter, float shift, float height, float ballHeight, int finalShapeOnThisLayer, float rotationAngle, bool manual, string type, BuildPlatform platformSize)
        {
            List<Vector3> intersections = new List<Vector3>();
            List<Vector3> normals = new List<Vector3>();
            List<Guid> ids = new List<Guid>();

            foreach (Vector3 y in ys)
            {
                List<Tuple<Vector3, Facet, Guid>> intersectionsAndNormals = FindIntersections(y);

                if (intersectionsAndNormals.Any())
                {
                    Tuple<Vector3, Vector3, Guid> intersection = FindLowestIntersection(intersectionsAndNormals);

                    if (intersection != null)
                    {
                        intersections.Add(intersection.Item1);
                        normals.Add(intersection.Item2);

                        if (!ids.Contains(intersection.Item3))
                        {
                            ids.Add(intersection.Item3);
                        }
                    }
                }
            }
            
            if (type == StringLookup.StringTable.GetString(79082))
            {
                // Picked points are appended after the computed ones and are not removed from the
                // state on this path.
                foreach ((Vector3 intersection, Vector3 normal, Guid modelId) in GetCurrentState().GetPickedPoints())
                {
                    intersections.Add(intersection);
                    normals.Add(normal);
                    if (!ids.Contains(modelId))
                    {
                        ids.Add(modelId);
                    }
                }
            }
            else if (type == StringLookup.StringTable.GetString(74960))
            {
                // This path discards pending picks without using them.
                GetCurrentState().GetPickedPoints().Clear();
            }

            if (intersections.Any())
            {
                return new TreeSupport(intersections, normals, length, angle, diameter, shift, height, ids, ballHeight, finalShapeOnThisLayer, rotationAngle, manual, platformSize);
            }

            return null;
        }

        public Support2 UpdateSupport(Guid id, float length, float angle, float diameter, float shift, float height, float rotationAngle, int finalShapeOnThisLayer, float ballSize, bool createBall, bool supportPlayback, BuildPlatform platformSize)
        {
            Support2 support = supports.FirstOrDefault(x => x.Id == id);
            // Null comes back both when the id is unknown and when UpdateParameters returns false;
            // in neither case is the support regenerated.
            if (support != null && support.UpdateParameters(length, angle, diameter, shift, height, rotationAngle, finalShapeOnThisLayer, ballSize, createBall, platformSize))
            {
                support.AttachToModels(GetCurrentState().GetModels(), finalShapeOnThisLayer);
                support.Generate();
                // When supportPlayback is false, IsColliding is set to false without running the
                // intersection test.
                support.IsColliding = supportPlayback && support.IntersectsModels(GetCurrentState().GetModels(), Guid.Empty);
                return support;
            }

            return null;
        }

        /// <summary>
        /// Ids not found in the manager's list are ignored; supports in the state's list are
        /// untouched.
        /// </summary>
        public void RemoveSupports(List<Guid> ids)
        {
            supports.RemoveAll(m => ids.Contains(m.Id));
        }

        private List<Tuple<Vector3, Facet, Guid>> FindIntersections(Vector3 position)
        {
            List<Tuple<Vector3, Facet, Guid>> intersections = new List<Tuple<Vector3, Facet, Guid>>();
            // Five ray origins 0.2 below the position: the centre and four corners offset by 0.1
            // in X and Y, so a small hole or edge under the centre still yields hits.
            List<Vector3> targetPositions = new List<Vector3>
            {
                position + new Vector3(0f, 0f, -0.2f),
                position + new Vector3(-0.1f, -0.1f, -0.2f),
                position + new Vector3(-0.1f, 0.1f, -0.2f),
                position + new Vector3(0.1f, 0.1f, -0.2f),
                position + new Vector3(0.1f, -0.1f, -0.2f)
            };

            foreach (SupportModel2 modelData in GetCurrentState().GetModels())
            {
                // Models and triangles are filtered by whether their bounds contain the original
                // position, not the offset origins, before the costly ray test.
                if (modelData.GetBoundingBox().Contains(position))
                {
                    foreach (Facet modelTriangle in modelData.GetTriangles())
                    {
                        if (modelTriangle.GetBounds().Contains(position))
                        {
                            List<Vector3> triangleIntersections = new List<Vector3>();
                            TriangleIntersector.IntersectRays(modelTriangle, targetPositions, PointConverter.GetRayDirection(), triangleIntersections);
                            // Each hit is tagged with its triangle, for the normal, and its model
                            // id.
                            intersections.AddRange(triangleIntersections.Select(triangleIntersection => new Tuple<Vector3, Facet, Guid>(triangleIntersection, modelTriangle, modelData.GetId())));
                        }
                    }
                }
            }
            
            return intersections;
        }

        /// <summary>
        /// Precondition: the list is non-empty, since First throws otherwise; every caller checks
        /// Any() first.
        /// </summary>
        private Tuple<Vector3, Vector3, Guid> FindLowestIntersection(List<Tuple<Vector3, Facet, Guid>> intersections)
        {
             List<Tuple<Vector3, Facet, Guid>> sorted = intersections.OrderBy(t => t.Item1.Z).ToList(); 
             
            Vector3 lowestIntersectionPoint = sorted.First().Item1;
            
            // A lowest hit at Z 0.2 or below yields null, so no support is made there.
            if (lowestIntersectionPoint.Z <= 0.2f)
            {
                return null;
            }
                
            Vector3 normalSum = new Vector3();
            Vector3 intersectionPointSum = new Vector3();
            int number = 0;
            // Averages every hit less than 0.3 above the lowest. For hits at Z 5.0, 5.1 and 5.5,
            // only the first two qualify, giving an averaged point at Z 5.05. The lowest hit
            // always qualifies, so number is at least one.
            foreach ((Vector3 intersectionPoint, Facet triangle, Guid _) in sorted.Where(intersection => intersection.Item1.Z < lowestIntersectionPoint.Z + 0.3f))
            {
                normalSum += triangle.Normal;
                intersectionPointSum += intersectionPoint; 
                number++;
            }

            normalSum = Vector3.Normalize(normalSum);
            intersectionPointSum *= 1f / number;
            // The model id comes from the lowest hit only, even if averaged hits lie on other
            // models.
            return new Tuple<Vector3, Vector3, Guid>(intersectionPointSum, normalSum, sorted.First().Item3);
        }

        /// <summary>
        /// Goes to the state's support list, not the manager's supports list.
        /// </summary>
        public void AddSupport(Support2 supportSegment)
        {
            GetCurrentState().GetSupports().Add(supportSegment);
        }

        public void AddSupports(List<Support2> supportSegments)
        {
            GetCurrentState().GetSupports().AddRange(supportSegments);
        }

        public Support2 FindSupportById(Guid supportId)
        {
            // Reading a support also discards any pending picked points.
            GetCurrentState().GetPickedPoints().Clear();
            return GetCurrentState().GetSupports().FirstOrDefault(s => s.Id == supportId);
        }

        public List<Support2> GetSupports()
        {
            GetCurrentState().GetPickedPoints().Clear();
            // Returns the state's live list rather than a copy, after clearing pending picked
            // points.
            return GetCurrentState().GetSupports();
        }

        public void RemoveSupport(Guid supportId)
        {
            GetCurrentState().GetSupports().RemoveAll(s => s.Id == supportId);
        }

        public void ClearSupports()
        {
            GetCurrentState().GetSupports().Clear();
            GetCurrentState().GetPickedPoints().Clear();
        }

        /// <summary>
        /// Returns null when nothing usable is hit; otherwise stores the averaged point, normal and
        /// model id for the next tree support and returns the point converted.
        /// </summary>
        public Point3 PickSupportPoint(Vector3 position)
        {
            List<Tuple<Vector3, Facet, Guid>> intersections = FindIntersections(position);
            if (!intersections.Any())
            {
                return null;
            }

            Tuple<Vector3, Vector3, Guid> intersection = FindLowestIntersection(intersections);
            if (intersection == null)
            {
                return null;
            }
            
            GetCurrentState().GetPickedPoints().Add(intersection);
            return PointConverter.ToPoint3(intersection.Item1);
        }

        /// <summary>
        /// Undo for PickSupportPoint; does nothing when no points are pending.
        /// </summary>
        public void RemoveLastPickedPoint()
        {
            if (GetCurrentState().GetPickedPoints().Any())
            {
                GetCurrentState().GetPickedPoints().RemoveAt(GetCurrentState().GetPickedPoints().Count - 1);
            }
        }

        /// <summary>
        /// The moved model's id is passed to the collision test. The support is returned even when
        /// the id is unknown, in which case it is null.
        /// </summary>
        public Support2 MoveSupport(Guid modelId, Guid supportId, Vector3 modelPosition, bool supportPlayback)
        {
            Support2 support = supports.FirstOrDefault(x => x.Id == supportId);
            if (support != null)
            {
                support.MoveWithModel(modelId, modelPosition);
                // Keeps the support's existing final-shape layer, since moving changes only
                // position.
                support.AttachToModels(GetCurrentState().GetModels(), support.FinalShapeLayer);
                support.Generate();
                support.IsColliding = supportPlayback && support.IntersectsModels(GetCurrentState().GetModels(), modelId);
            }
            return support;
        }

        public SupportManager()
        {
            supports = new List<Support2>();
            exclusionZones = new List<ExclusionZone>();
        }

        /// <summary>
        /// Computed once per type before first use; the values are fixed for the process lifetime.
        /// </summary>
        static SupportManager()
        {
            NegativeCosQuarterPi = -(float) Math.Sqrt(2.0) / 2f;
            SinSixtyDegrees = (float) Math.Sqrt(3.0) / 2f;
            TanOneTwentyDegrees = (float) (-Math.Sqrt(3.0));
            CosQuarterPi = 1f / (float) Math.Sqrt(2.0);
            CosThirtyDegrees = (float) Math.Sqrt(3.0) / 2f;
        }
    }
}
