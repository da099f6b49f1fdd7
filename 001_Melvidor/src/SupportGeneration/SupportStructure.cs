/*
 * Models a tree-shaped support as a flat list of nodes: for each contact, a ModelPoint paired with
 * a BranchEnd, then one PillarTop, and, when present, PillarBase and BaseTip nodes. It also turns
 * that list into a triangle mesh. Constructors build the nodes from contact points, from a
 * deserialized state, or from one other support. TryAddPillar merges another single support into
 * this one after plate, height and model-collision checks. UpdateGeometry and MovePart change
 * dimensions or node positions and drop the base nodes. Generate writes Vertices and Triangles in
 * a fixed block order that GetTCountPartsIdentifiers mirrors, and CheckCollision reads those
 * vertices back by offset, so it depends on a Generate run for the current nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using MessagePack;
using Melvidor.Data;
using Melvidor.Support;

namespace SupportGeneration
{
	/// <summary>
	/// The i-th ModelPoint and the i-th BranchEnd, taken in list order, belong to the same contact.
	/// TryAddPillar, UpdateGeometry, MovePart, Generate and the offset table all pair them by that
	/// index, so a new contact must be appended as a ModelPoint and BranchEnd pair.
	/// </summary>
	[MessagePackObject]
	public class SupportStructure : SupportStructureBase
	{
		/// <summary>
		/// Pillar reference point read by GetDistanceToTip. It is set by the single-source
		/// constructor and by a successful TryAddPillar, and stays at zero after the other
		/// constructors, including the serialization one.
		/// </summary>
		private Vector3 groundCollisionPoint = Vector3.Zero;

		/// <summary>
		/// Gets type of support
		/// </summary>
		protected override SupportModelKind Type
		{
			get
			{
				return SupportModelKind.Tree;
			}
		}
		/// <summary>
		/// Packs the current dimensions, attached part ids and conflict flag into a SupportModel,
		/// passing the kind as its integer value.
		/// </summary>
		public override SupportModel GetSupportModel()
		{
			return new SupportModel(Id, (int)Type,
									TrunkDiameter,
									TrunkOffset,
									BranchDiameter,
									TipDiameter,
									PillarHeight,
									JointDiameter,
									SegmentCount,
									AttachedPartIds,
									MaxHeight,
									HasConflict);
		}

		/// <summary>
		/// Constructor for serialization
		/// </summary>
		[SerializationConstructor]
		public SupportStructure(List<Point3> vertices,
			List<TriangleIndices> triangles,
			Guid id,
			List<SupportNode> nodes,
			float trunkDiameter,
			float trunkOffset,
			float branchDiameter,
			float tipDiameter,
			float pillarHeight,
			List<Guid> attachedPartIds,
			float jointDiameter,
			int segmentCount,
			float maxHeight,
			bool hasConflict)
		{
			Vertices = vertices;
			Triangles = triangles;
			Id = id;
			Nodes = nodes;
			TrunkDiameter = trunkDiameter;
			TrunkOffset = trunkOffset;
			BranchDiameter = branchDiameter;
			TipDiameter = tipDiameter;
			PillarHeight = pillarHeight;
			AttachedPartIds = attachedPartIds;
			JointDiameter = jointDiameter;
			SegmentCount = segmentCount;
			// A non-positive maxHeight falls back to the tip diameter, e.g. maxHeight 0 with
			// tipDiameter 0.8 gives MaxHeight 0.8.
			MaxHeight = maxHeight > 0f ? maxHeight : tipDiameter;
			HasConflict = hasConflict;
		}

		/// <summary>
		/// Builds a new support from contact points and directions, which are read by the same
		/// index, so there must be at least as many directions as points. Each contact gets a
		/// ModelPoint whose normal is the negated direction and a BranchEnd placed by
		/// CalculateTipEndPoint. The single PillarTop is then anchored under all branch ends by
		/// ComputeBottomAnchor, using PillarHeight as the footprint size.
		/// </summary>
		internal SupportStructure(List<Vector3> modelPoints,
								List<Vector3> directions,
								float trunkDiameter,
								float trunkOffset,
								float branchDiameter,
								float tipDiameter,
								float pillarHeight,
								List<Guid> attachedPartIds,
								float jointDiameter,
								int segmentCount,
								float maxHeight,
								bool hasConflict,
								GenerationSettings settings)
		{
			Id = Guid.NewGuid();
			TrunkDiameter = trunkDiameter;
			TrunkOffset = trunkOffset;
			BranchDiameter = branchDiameter;
			TipDiameter = tipDiameter;
			PillarHeight = pillarHeight;
			JointDiameter = jointDiameter;
			SegmentCount = segmentCount;
			MaxHeight = maxHeight;
			AttachedPartIds = attachedPartIds;
			HasConflict = hasConflict;
			Nodes = new List<SupportNode>();
			for (int i = 0; i < modelPoints.Count; i++)
			{
				Vector3 tipEndPoint = CalculateTipEndPoint(modelPoints[i], directions[i], true, JointDiameter, settings);
				Nodes.Add(new SupportNode(SupportNodeKind.ModelPoint, modelPoints[i], -directions[i]));
				Nodes.Add(new SupportNode(SupportNodeKind.BranchEnd, tipEndPoint, null));
			}
			// PillarTop is appended after every pair, which lets TryAddPillar later drop it by
			// removing the last node.
			Vector3 pillarTopPoint = ComputeBottomAnchor(Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList(), PillarHeight, settings).Item1;
			Nodes.Add(new SupportNode(SupportNodeKind.PillarTop, pillarTopPoint, null));
		}

		/// <summary>
		/// Wraps one existing support as a one-contact structure ready for merging. The model point
		/// is copied, while both the BranchEnd and the PillarTop sit on the source's pillar top, so
		/// the branch has zero length until TryAddPillar moves the pillar. Pillar height and joint
		/// diameter come from the arguments rather than the source, and the conflict flag starts
		/// cleared.
		/// </summary>
		internal SupportStructure(SupportStructureSource source, float pillarHeight, float jointDiameter)
		{
			Id = Guid.NewGuid();
			TrunkDiameter = source.TrunkDiameter;
			TrunkOffset = source.TrunkOffset;
			BranchDiameter = source.BranchDiameter;
			TipDiameter = source.TipDiameter;
			PillarHeight = pillarHeight;
			JointDiameter = jointDiameter;
			SegmentCount = source.SegmentCount;
			MaxHeight = source.MaxHeight;
			AttachedPartIds = source.AttachedPartIds;
			HasConflict = false;
			Nodes = new List<SupportNode>();
			// First throws InvalidOperationException when the source has no ModelPoint or no
			// PillarTop node.
			SupportNode modelPoint = source.Nodes.First(x => x.Kind == SupportNodeKind.ModelPoint);
			SupportNode pillarTop = source.Nodes.First(x => x.Kind == SupportNodeKind.PillarTop);
			this.groundCollisionPoint = pillarTop.Point;
			Nodes.Add(new SupportNode(SupportNodeKind.ModelPoint, modelPoint.Point, modelPoint.Normal));
			Nodes.Add(new SupportNode(SupportNodeKind.BranchEnd, pillarTop.Point, null));
			Nodes.Add(new SupportNode(SupportNodeKind.PillarTop, pillarTop.Point, null));
		}

		/// <summary>
		/// Finds where a pillar should start below a set of nodes. Item2 is the centroid of the
		/// nodes, with X and Y clamped so a footprint of the given size stays on the plate. Item1
		/// has the same X and Y but lies below every node by at least that node's distance from
		/// Item2, and never below zero. Example: nodes at (10,10,20) and (14,10,20), size 2, on a
		/// 100 by 100 plate give centroid (12,10,20) and distances of 2, so Item1 is (12,10,18).
		/// </summary>
		internal Tuple<Vector3, Vector3> ComputeBottomAnchor(List<SupportNode> nodes, float size, GenerationSettings settings)
		{
			Vector3 partTopPoint = Vector3.Zero;
			foreach (var endPoint in nodes)
			{
				partTopPoint += endPoint.Point;
			}
			partTopPoint /= nodes.Count;
			// Clamping keeps half the footprint inside the plate, e.g. X 0.5 with size 2 becomes
			// 1.
			if (partTopPoint.X < size / 2)
			{
				partTopPoint.X = size / 2;
			}
			else if (partTopPoint.X > settings.PlateWidth - size / 2)
			{
				partTopPoint.X = (float)settings.PlateWidth - size / 2;
			}
			if (partTopPoint.Y < size / 2)
			{
				partTopPoint.Y = size / 2;
			}
			else if (partTopPoint.Y > settings.PlateDepth - size / 2)
			{
				partTopPoint.Y = (float)settings.PlateDepth - size / 2;
			}
			float minZ = float.MaxValue;
			foreach (var endPoint in nodes)
			{
				// Distance is measured from the clamped centroid, which keeps the averaged Z. The
				// anchor shares the centroid's X and Y, so its vertical drop below each node is at
				// least that node's horizontal offset. Each straight line from a node to Item1 is
				// therefore at most 45 degrees from vertical, unless the zero floor lifts the
				// anchor.
				minZ = Math.Min(endPoint.Point.Z - VectorConverter.GetDistance(partTopPoint, endPoint.Point), minZ);
			}
			return new Tuple<Vector3, Vector3>(new Vector3(partTopPoint.X, partTopPoint.Y, Math.Max(minZ, 0)), partTopPoint);
		}

		/// <summary>
		/// Distance between this structure's pillar reference point and the source's pillar top.
		/// First throws when the source has no PillarTop node.
		/// </summary>
		internal float GetDistanceToTip(SupportStructureSource source)
		{
			Vector3 lowerPoint = source.Nodes.First(x => x.Kind == SupportNodeKind.PillarTop).Point;

			return Vector3.Distance(groundCollisionPoint, lowerPoint);
		}

		/// <summary>
		/// Tries to merge a single-contact source support into this tree by adding its model point
		/// as a new branch and moving the shared pillar. It returns false without changing any
		/// field when a branch end is more than 5 units away, when the new anchor is at or below
		/// height 3, or when any new branch or the pillar outline hits a model triangle. On success
		/// the pillar widens by 0.1 and the nodes are rewritten.
		/// </summary>
		internal bool TryAddPillar(SupportStructureSource source, List<ModelPart> modelParts, GenerationSettings settings)
		{
			SupportNode sourceModelPoint = source.Nodes.First(x => x.Kind == SupportNodeKind.ModelPoint);
			SupportNode sourcePillarTop = source.Nodes.First(x => x.Kind == SupportNodeKind.PillarTop);
			List<SupportNode> modelPoints = Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList();
			List<SupportNode> endPointsDistanced = Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList();
			foreach (SupportNode endPoint in endPointsDistanced)
			{
				// Every existing branch end must be within 5 units of the source's pillar top, so
				// a single distant end rejects the merge.
				if (Vector3.Distance(endPoint.Point, sourcePillarTop.Point) > 5f)
				{
					return false;
				}
			}
			// Only the local pair lists get the source contact; Nodes stays untouched until every
			// test has passed.
			modelPoints.Add(sourceModelPoint);
			endPointsDistanced.Add(sourcePillarTop);
			// Each merge widens the pillar by 0.1, rounded to two decimals, e.g. PillarHeight 1.2
			// becomes 1.3.
			float coreSize = (float)Math.Round(PillarHeight + 0.1f, 2);
			Tuple<Vector3, Vector3> endPoints = ComputeBottomAnchor(endPointsDistanced, coreSize, settings);
			// A merged anchor at Z 3 or below refuses the merge, so a merged pillar always starts
			// above that height.
			if (endPoints.Item1.Z <= 3)
			{
				return false;
			}

			Vector3 topPillarPoint = endPoints.Item1;
			// Bounding points cover the pillar top, a corner half the core size out and
			// bottomTipMinZ below it, the opposite corner at the top's height, and later every
			// branch circle point. Model parts and triangles outside the resulting bound are
			// skipped.
			List<Vector3> supportBoundingPoints = new List<Vector3> { topPillarPoint };
			List<Tuple<Vector3, Vector3, float>> branchesData = new List<Tuple<Vector3, Vector3, float>>();
			float bottomTipMinZ = coreSize * SupportConstants.SizeFactor;
			supportBoundingPoints.Add(topPillarPoint - new Vector3(coreSize / 2, coreSize / 2, bottomTipMinZ));
			supportBoundingPoints.Add(topPillarPoint + new Vector3(coreSize / 2, coreSize / 2, 0));
			// This 16-point pillar outline is shared by every branch and by the pillar test
			// further down.
			List<Vector3> topPillarPoints = SupportGeometry.GenerateCircleVectorsOnXyPlain(topPillarPoint, coreSize / 2, 16, null);
			for (int i = 0; i < endPointsDistanced.Count; i++)
			{
				Vector3 modelDirection = Vector3.Normalize(modelPoints[i].Point - endPointsDistanced[i].Point);
				Vector3 pillarDirecionToEndpoint = Vector3.Normalize(endPointsDistanced[i].Point - topPillarPoint);
				// This uses the same direction mix as Generate's lineThreeCircle: the joint circle
				// faces the pillar-to-end direction plus half the end-to-model direction, so the
				// tested branch matches the one that will be built.
				List<Vector3> circlePoints1 = SupportGeometry.GenerateCircleVectorsOnXyPlain(endPointsDistanced[i].Point, JointDiameter / 2, 16, Vector3.Normalize(pillarDirecionToEndpoint + modelDirection * 0.5f));
				Vector3 pillarCenterNormal = new Vector3(pillarDirecionToEndpoint.X, pillarDirecionToEndpoint.Y, pillarDirecionToEndpoint.Z);
				// Same rule as in Generate: when the end lies more than 30 degrees from vertical
				// as seen from the pillar top, the facing direction's Z is replaced by
				// HorizontalDistanceFactor before normalizing.
				if (VectorConverter.GetAngleDegrees(VectorConverter.GetVerticalAxis(), pillarDirecionToEndpoint) > 30)
				{
					pillarCenterNormal.Z = SupportConstants.HorizontalDistanceFactor;
				}
				var circlePoints2 = ConnectPointsToStraight(topPillarPoint, coreSize, Vector3.Normalize(pillarCenterNormal), topPillarPoints);
				// Each pair of matching circle points becomes one sampled line of the branch
				// surface, stored as start, unit direction and length. These are passed with 0 and
				// the length as the limits of the triangle test.
				for (int j = 0; j < circlePoints1.Count; j++)
				{
					supportBoundingPoints.Add(circlePoints1[j]);
					supportBoundingPoints.Add(circlePoints2[j]);
					Vector3 dir = circlePoints2[j] - circlePoints1[j];
					branchesData.Add(new Tuple<Vector3, Vector3, float>(circlePoints1[j], Vector3.Normalize(dir), dir.Length()));
				}
			}
			BoundSector supportBoundingBox = new BoundSector(supportBoundingPoints);
			foreach (ModelPart modelPart in modelParts)
			{
				if (modelPart.GetBoundSector().Intersects(supportBoundingBox))
				{
					// The flag is shared by all iterations and only changes from false to true.
					// state.Stop keeps new iterations from starting once any iteration finds a
					// hit.
					ParallelOptions opts = ParallelOptionsProvider.GetOptions(default(CancellationToken));
					bool isCollision = false;
					Parallel.ForEach(modelPart.GetTriangles(), opts, (modelTriangle, state) =>
					{
						if (modelTriangle.GetBoundSector().Intersects(supportBoundingBox))
						{
							foreach (Tuple<Vector3, Vector3, float> branch in branchesData)
							{
								if (!isCollision && SupportGeometry.DoesTriangleIntersectWithLine(modelTriangle, branch.Item1, branch.Item2, 0, branch.Item3))
								{
									isCollision = true;
									state.Stop();
									break;
								}
							}
							// A triangle that misses every branch is still tested against the
							// pillar outline, using the base height and bottomTipMinZ.
							if (!isCollision && SupportGeometry.PointInsideConvexPolygonXY(modelTriangle, topPillarPoints, VectorConverter.GetBaseHeight(), bottomTipMinZ))
							{
								isCollision = true;
								state.Stop();
							}
						}
					});

					if (isCollision)
					{
						return false;
					}
				}
			}
			// All checks passed: the pillar takes the widened size, MaxHeight is raised to at
			// least that size, and the attached part ids become the union of both supports.
			PillarHeight = coreSize;
			if (MaxHeight < PillarHeight)
			{
				MaxHeight = PillarHeight;
			}
			AttachedPartIds = AttachedPartIds.Union(source.AttachedPartIds).ToList();
			groundCollisionPoint = endPoints.Item2;

			// Drops the old PillarTop, which the constructors and this method keep as the last
			// node. It then appends the source's model point, a BranchEnd at the source's old
			// pillar top, and a PillarTop at the merged anchor, which keeps the pairs aligned by
			// index.
			Nodes.RemoveAt(Nodes.Count - 1);
			Nodes.Add(new SupportNode(SupportNodeKind.ModelPoint, sourceModelPoint.Point, sourceModelPoint.Normal));
			Nodes.Add(new SupportNode(SupportNodeKind.BranchEnd, sourcePillarTop.Point, null));
			Nodes.Add(new SupportNode(SupportNodeKind.PillarTop, topPillarPoint, null));
			return true;
		}

		/// <summary>
		/// Applies new dimensions, returning false only when the segment count matches and every
		/// other compared value is within 0.001 of the current one. hasConflict is not compared and
		/// is stored only when something else changed. Nodes move only when tip diameter, pillar
		/// height or joint diameter changed, so a trunk or branch diameter change alone keeps every
		/// node in place.
		/// </summary>
		internal override bool UpdateGeometry(float trunkDiameter, float trunkOffset, float branchDiameter, float tipDiameter, float pillarHeight, float jointDiameter, int segmentCount, float maxHeight, bool hasConflict, GenerationSettings settings)
		{
			if (Math.Abs(trunkDiameter - TrunkDiameter) < 0.001f &&
				 Math.Abs(trunkOffset - TrunkOffset) < 0.001f &&
				 Math.Abs(branchDiameter - BranchDiameter) < 0.001f &&
				 Math.Abs(tipDiameter - TipDiameter) < 0.001f &&
				 Math.Abs(pillarHeight - PillarHeight) < 0.001f &&
				 Math.Abs(jointDiameter - JointDiameter) < 0.001f &&
				 segmentCount == SegmentCount &&
				 Math.Abs(maxHeight - MaxHeight) < 0.001f)
			{
				return false;
			}

			// Differences are taken before the fields are overwritten, because the test below
			// needs the old values.
			float tipDiameterDifference = Math.Abs(tipDiameter - TipDiameter);
			float pillarHeightDifference = Math.Abs(pillarHeight - PillarHeight);
			float jointDiameterDifference = Math.Abs(jointDiameter - JointDiameter);
			TrunkDiameter = trunkDiameter;
			TrunkOffset = trunkOffset;
			BranchDiameter = branchDiameter;
			TipDiameter = tipDiameter;
			PillarHeight = pillarHeight;
			JointDiameter = jointDiameter;
			SegmentCount = segmentCount;
			MaxHeight = maxHeight;
			HasConflict = hasConflict;
			if (tipDiameterDifference > 0.001f || pillarHeightDifference > 0.001f || jointDiameterDifference > 0.001f)
			{
				List<SupportNode> modelPoints = Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList();
				List<SupportNode> branchEnds = Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList();
				for (int i = 0; i < branchEnds.Count; i++)
				{
					// Each branch end slides along its existing model-to-end direction to the
					// position CalculateTipEndPoint gives for the new sizes. An end lying exactly
					// on its model point gives a zero vector, which Normalize turns into NaN.
					Vector3 dir = Vector3.Normalize(branchEnds[i].Point - modelPoints[i].Point);
					branchEnds[i].Point = CalculateTipEndPoint(modelPoints[i].Point, dir, false, JointDiameter, settings);
				}
				Nodes.First(x => x.Kind == SupportNodeKind.PillarTop).Point = ComputeBottomAnchor(branchEnds, PillarHeight, settings).Item1;
			}
			// Generate looks up a PillarBase node when there are more than four nodes, so one must
			// be added again before it runs on a multi-contact structure.
			Nodes.RemoveAll(x => x.Kind == SupportNodeKind.PillarBase || x.Kind == SupportNodeKind.BaseTip);
			return true;
		}

		/// <summary>
		/// Moves one node by id and recomputes HasConflict, which is set when any contact's
		/// model-to-end distance differs from the first contact's by more than 0.01. Example:
		/// distances 2.00 and 2.005 leave it false, while 2.00 and 2.05 set it. First throws if no
		/// node has the id, and base nodes are dropped as in UpdateGeometry.
		/// </summary>
		internal override void MovePart(Guid partId, Vector3 point)
		{
			Nodes.First(x => x.Id == partId).Point = point;
			var modelPoints = Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList();
			var topBranchParts = Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList();
			var distances = modelPoints.Select((t, i) => Vector3.Distance(t.Point, topBranchParts[i].Point)).ToList();
			HasConflict = distances.Any(o => Math.Abs(o - distances[0]) > 0.01);
			Nodes.RemoveAll(x => x.Kind == SupportNodeKind.PillarBase || x.Kind == SupportNodeKind.BaseTip);
		}

		internal override void AdjustSupports(List<ModelPart> modelParts, int segmentCount)
		{
			ConnectBranches(modelParts, false, segmentCount);
		}

		protected override float? GetOverhangLimit()
		{
			return null;
		}

		/// <summary>
		/// Rebuilds Vertices and Triangles from the nodes. Otherwise, each contact adds an optional
		/// trunk sphere and five stitched circles, followed by the pillar tube and each base tip.
		/// Every circle list is used as 17 points, a centre at index 0 and ring points 1 to 16.
		/// prevTrianglesCount is the running vertex offset of the current block, not a triangle
		/// count.
		/// </summary>
		internal override void Generate()
		{
			Vertices = new List<Point3>();
			Triangles = new List<TriangleIndices>();
			// At most four nodes, as with a single contact, produces just one sphere of radius 0.5
			// and returns early.
			if (Nodes.Count <= 4)
			{
				SupportNode modelPoint = Nodes.First(x => x.Kind == SupportNodeKind.ModelPoint);
				SupportNode branchEnd = Nodes.First(x => x.Kind == SupportNodeKind.BranchEnd);
				Vector3 dir = Vector3.Normalize(modelPoint.Point - branchEnd.Point);
				// The sphere centre moves from the model point toward the branch end by 0.5 minus
				// TrunkOffset, e.g. TrunkOffset 0.2 puts it 0.3 inside.
				var plat = SupportGeometry.GenerateSphere(modelPoint.Point - dir * (0.5f - TrunkOffset), 0.5f, 16, 16);
				Vertices.AddRange(plat.Item1);
				Triangles.AddRange(plat.Item2);
				GenerateNormals(Vertices);
				return;
			}
			int prevTrianglesCount = 0;

			List<SupportNode> tipParts = Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList();
			List<SupportNode> branchEnds = Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList();
			SupportNode mainDirectionPoint = Nodes.First(x => x.Kind == SupportNodeKind.PillarTop);
			// First throws InvalidOperationException if no PillarBase node exists, so base nodes
			// must be present for this path.
			SupportNode pillarBasePoint = Nodes.First(x => x.Kind == SupportNodeKind.PillarBase);
			List<SupportNode> sideSupportDirections = Nodes.Where(x => x.Kind == SupportNodeKind.BaseTip).ToList();
			// The pillar top circle is built once and appended again for every contact, so each
			// contact's tube ends on its own copy.
			List<Point3> supportCenterCircle = SupportGeometry.GenerateCirclePointsOnXyPlain(mainDirectionPoint.Point, PillarHeight / 2, 16, null);
			for (int i = 0; i < tipParts.Count; i++)
			{
				Vector3 supportCenterToRingPointDir = Vector3.Normalize(tipParts[i].Point - branchEnds[i].Point);
				// Trunk sphere centre: moved from the model point toward the branch end by half
				// the trunk diameter minus the offset, e.g. diameter 0.6 and offset 0.1 give 0.2.
				Vector3 supportCenterRingPoint = tipParts[i].Point - supportCenterToRingPointDir * (TrunkDiameter / 2 - TrunkOffset);
				Vector3 holderRingToTipDir = Vector3.Normalize(branchEnds[i].Point - mainDirectionPoint.Point);
				// A trunk diameter within 0.001 of zero skips the sphere.
				// GetTCountPartsIdentifiers uses the same test, so offsets stay in step.
				if (Math.Abs(TrunkDiameter) > 0.001f)
				{
					var mcLineGeo = SupportGeometry.GenerateSphere(supportCenterRingPoint, TrunkDiameter / 2, 16, 16);
					Vertices.AddRange(mcLineGeo.Item1);
					// Sphere indices are local to the sphere, so they are shifted by the vertex
					// count already written.
					foreach (var triangle in mcLineGeo.Item2)
					{
						triangle.V1 += prevTrianglesCount;
						triangle.V2 += prevTrianglesCount;
						triangle.V3 += prevTrianglesCount;
					}
					Triangles.AddRange(mcLineGeo.Item2);
					prevTrianglesCount += mcLineGeo.Item1.Count;
				}
				// Per contact, the circles go in this vertex order: lineOneCircle at the trunk
				// centre facing the contact normal, two joint circles at the branch end facing
				// mixes of the model and pillar directions, result at the pillar top from
				// ConnectCirclePointsToStraight, and the pillar top copy.
				List<Point3> lineOneCircle = SupportGeometry.GenerateCirclePointsOnXyPlain(supportCenterRingPoint, BranchDiameter / 2, 16, tipParts[i].Normal);
				List<Point3> lineTwoCirc = SupportGeometry.GenerateCirclePointsOnXyPlain(branchEnds[i].Point, JointDiameter / 2, 16, Vector3.Normalize(supportCenterToRingPointDir + holderRingToTipDir * 0.5f));
				List<Point3> lineThreeCircle = SupportGeometry.GenerateCirclePointsOnXyPlain(branchEnds[i].Point, JointDiameter / 2, 16, Vector3.Normalize(holderRingToTipDir + supportCenterToRingPointDir * 0.5f));

				Vector3 mainDirectionToModelPoint = new Vector3(holderRingToTipDir.X, holderRingToTipDir.Y, holderRingToTipDir.Z);
				if (VectorConverter.GetAngleDegrees(VectorConverter.GetVerticalAxis(), holderRingToTipDir) > 30)
				{
					mainDirectionToModelPoint.Z = SupportConstants.HorizontalDistanceFactor;
				}
				List<Point3> result = ConnectCirclePointsToStraight(mainDirectionPoint.Point, PillarHeight, Vector3.Normalize(mainDirectionToModelPoint), supportCenterCircle);
				// Where a lineTwoCirc point lies lower than the matching lineThreeCircle point,
				// adding the difference replaces it with that point, so each keeps the higher of
				// the two.
				for (int u = 0; u < lineTwoCirc.Count; u++)
				{
					if (lineTwoCirc[u].Z < lineThreeCircle[u].Z)
					{
						lineTwoCirc[u] += lineThreeCircle[u] - lineTwoCirc[u];
					}
				}
				Vertices.AddRange(
										lineOneCircle
										.Concat(lineTwoCirc)
										.Concat(lineThreeCircle)
										.Concat(result)
										.Concat(supportCenterCircle));
				// Caps lineOneCircle with a fan from its centre to ring points 1 to 16, where u ==
				// 15 wraps back to ring point 1 to close the loop.
				for (int u = 0; u < 16; u++)
				{
					Triangles.Add(
										new TriangleIndices(prevTrianglesCount,
															   u + 1 + prevTrianglesCount,
															   u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount));
				}
				// Each band joins ring point u of one circle to point u of the next circle, which
				// starts one circle length later, using two triangles per segment. The same
				// pattern links lineOne to lineTwo, lineTwo to lineThree, lineThree to result, and
				// result to the pillar top copy.
				for (int u = 0; u < 16; u++)
				{
					Triangles.Add(new TriangleIndices(u + 1 + lineOneCircle.Count + prevTrianglesCount,
															  u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															  u + 1 + prevTrianglesCount));
					Triangles.Add(new TriangleIndices(u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + lineOneCircle.Count + prevTrianglesCount,
															 u == 15 ? 1 + lineOneCircle.Count + prevTrianglesCount : u + 2 + lineOneCircle.Count + prevTrianglesCount));
				}
				prevTrianglesCount += lineOneCircle.Count;

				for (int u = 0; u < 16; u++)
				{
					Triangles.Add(new TriangleIndices(u + 1 + lineTwoCirc.Count + prevTrianglesCount,
															  u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															  u + 1 + prevTrianglesCount));
					Triangles.Add(new TriangleIndices(u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + lineTwoCirc.Count + prevTrianglesCount,
															 u == 15 ? 1 + lineTwoCirc.Count + prevTrianglesCount : u + 2 + lineTwoCirc.Count + prevTrianglesCount));
				}
				prevTrianglesCount += lineTwoCirc.Count;

				for (int u = 0; u < 16; u++)
				{
					Triangles.Add(new TriangleIndices(u + 1 + lineThreeCircle.Count + prevTrianglesCount,
															 u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + prevTrianglesCount));
					Triangles.Add(new TriangleIndices(u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + lineThreeCircle.Count + prevTrianglesCount,
															 u == 15 ? 1 + lineThreeCircle.Count + prevTrianglesCount : u + 2 + lineThreeCircle.Count + prevTrianglesCount));
				}
				prevTrianglesCount += lineThreeCircle.Count;

				for (int u = 0; u < 16; u++)
				{
					Triangles.Add(new TriangleIndices(u + 1 + result.Count + prevTrianglesCount,
															 u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + prevTrianglesCount));
					Triangles.Add(new TriangleIndices(u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
															 u + 1 + result.Count + prevTrianglesCount,
															 u == 15 ? 1 + result.Count + prevTrianglesCount : u + 2 + result.Count + prevTrianglesCount));
				}
				// After result the offset skips both result and the pillar top copy, landing on
				// the next contact's first block.
				prevTrianglesCount += result.Count;
				prevTrianglesCount += supportCenterCircle.Count;
			}

			// Circle at the pillar base. The band that follows runs from a fresh copy of the
			// pillar top circle down to it, forming the pillar tube.
			List<Point3> topPillarModelLine = SupportGeometry.GenerateCirclePointsOnXyPlain(pillarBasePoint.Point, PillarHeight / 2, 16, null);

			Vertices.AddRange(supportCenterCircle.Concat(topPillarModelLine));
			for (int u = 0; u < 16; u++)
			{
				Triangles.Add(new TriangleIndices(u + 1 + supportCenterCircle.Count + prevTrianglesCount,
														 u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
														 u + 1 + prevTrianglesCount));
				Triangles.Add(new TriangleIndices(u == 15 ? 1 + prevTrianglesCount : u + 2 + prevTrianglesCount,
														 u + 1 + supportCenterCircle.Count + prevTrianglesCount,
														 u == 15 ? 1 + supportCenterCircle.Count + prevTrianglesCount : u + 2 + supportCenterCircle.Count + prevTrianglesCount));
			}
			prevTrianglesCount += supportCenterCircle.Count;
			// Start of the base circle. Every base tip's first band connects here instead of to
			// the running offset.
			int modelPointsStartIndex = prevTrianglesCount;
			// Per base tip, vertices go in as the main-direction circle, the support circle, then
			// an optional sphere. After each pass prevTrianglesCount sits one circle length before
			// the next vertex to be written. With the base circle at T, the first tip's circles
			// land at T+17 and T+34 and the offset ends at T+34, or at T+34+N after an N-vertex
			// sphere written at T+51.
			foreach (SupportNode modelVertice in sideSupportDirections)
			{
				Vector3 dir = Vector3.Normalize(pillarBasePoint.Point - modelVertice.Point);
				Vector3 tipcircleSupportPoint = modelVertice.Point + dir * (TrunkDiameter / 2 - TrunkOffset);
				List<Point3> tipcircleMainDir = SupportGeometry.GenerateCirclePointsOnXyPlain(pillarBasePoint.Point, PillarHeight / 2, 16, dir);
				List<Point3> tipcircleSupport = SupportGeometry.GenerateCirclePointsOnXyPlain(tipcircleSupportPoint, BranchDiameter / 2, 16, modelVertice.Normal);
				int index = 0;
				// Finds the highest point of the tilted circle, then shifts the whole circle so
				// that point coincides with the base circle point of the same index.
				for (int i = 1; i < tipcircleMainDir.Count; i++)
				{
					if (tipcircleMainDir[i].Z > tipcircleMainDir[index].Z)
					{
						index = i;
					}
				}
				Point3 difference = topPillarModelLine[index] - tipcircleMainDir[index];
				for (int i = 0; i < tipcircleMainDir.Count; i++)
				{
					tipcircleMainDir[i] += difference;
				}
				GenerateNormals(tipcircleSupport);
				Vertices.AddRange(tipcircleMainDir.Concat(tipcircleSupport));

				// Links the base circle, addressed through modelPointsStartIndex, to this tip's
				// main-direction circle, which lies one circle length after the running offset.
				for (int i = 0; i < 16; i++)
				{
					Triangles.Add(new TriangleIndices(i + 1 + tipcircleMainDir.Count + prevTrianglesCount,
															  i == 15 ? 1 + modelPointsStartIndex : i + 2 + modelPointsStartIndex,
															  i + 1 + modelPointsStartIndex));
					Triangles.Add(new TriangleIndices(i == 15 ? 1 + modelPointsStartIndex : i + 2 + modelPointsStartIndex,
															 i + 1 + tipcircleMainDir.Count + prevTrianglesCount,
															 i == 15 ? 1 + tipcircleMainDir.Count + prevTrianglesCount : i + 2 + tipcircleMainDir.Count + prevTrianglesCount));
				}
				prevTrianglesCount += topPillarModelLine.Count;

				for (int i = 0; i < 16; i++)
				{
					Triangles.Add(new TriangleIndices(i + 1 + tipcircleSupport.Count + prevTrianglesCount,
															  i == 15 ? 1 + prevTrianglesCount : i + 2 + prevTrianglesCount,
															  i + 1 + prevTrianglesCount));
					Triangles.Add(new TriangleIndices(i == 15 ? 1 + prevTrianglesCount : i + 2 + prevTrianglesCount,
															 i + 1 + tipcircleSupport.Count + prevTrianglesCount,
															 i == 15 ? 1 + tipcircleSupport.Count + prevTrianglesCount : i + 2 + tipcircleSupport.Count + prevTrianglesCount));
				}
				prevTrianglesCount += tipcircleMainDir.Count;
				// Fan cap on the support circle, with the winding order reversed compared to the
				// lineOneCircle cap.
				for (int i = 0; i < 16; i++)
				{
					Triangles.Add(new TriangleIndices(i == 15 ? 1 + prevTrianglesCount : i + 2 + prevTrianglesCount,
															 i + 1 + prevTrianglesCount,
															 prevTrianglesCount));
				}
				if (Math.Abs(TrunkDiameter) > 0.001f)
				{
					var mcLineGeo = SupportGeometry.GenerateSphere(tipcircleSupportPoint, TrunkDiameter / 2, 16, 16);
					GenerateNormals(mcLineGeo.Item1);
					Vertices.AddRange(mcLineGeo.Item1);
					foreach (var triangle in mcLineGeo.Item2)
					{
						// Sphere indices start after the support circle, which lies one circle
						// length past the current offset.
						triangle.V1 += prevTrianglesCount + tipcircleSupport.Count;
						triangle.V2 += prevTrianglesCount + tipcircleSupport.Count;
						triangle.V3 += prevTrianglesCount + tipcircleSupport.Count;
					}
					Triangles.AddRange(mcLineGeo.Item2);
					prevTrianglesCount += mcLineGeo.Item1.Count;
				}
			}
			// Without base tips, the base circle is closed with a fan cap instead.
			if (!sideSupportDirections.Any())
			{
				for (int i = 0; i < 16; i++)
				{
					Triangles.Add(new TriangleIndices(i == 15 ? 1 + prevTrianglesCount : i + 2 + prevTrianglesCount,
														 i + 1 + prevTrianglesCount,
														 prevTrianglesCount));
				}
			}
			GenerateNormals(Vertices);
		}

		/// <summary>
		/// Tests whether branches of the generated mesh meet the model by reading circle vertices
		/// back from Vertices at the offsets from GetTCountPartsIdentifiers. An empty partId checks
		/// every model-to-joint and every joint-to-pillar branch. A BranchEnd id checks only its
		/// own contact's two branches, and a PillarTop id checks every joint-to-pillar branch. Any
		/// other kind returns false, and the first hit returns true.
		/// </summary>
		internal override bool CheckCollision(List<ModelPart> modelParts, Guid partId)
		{
			Dictionary<Guid, int> dictionary = GetTCountPartsIdentifiers();
			SupportNode parentTip = partId != Guid.Empty ? Nodes.First(p => p.Id == partId) : null;
			// Height passed for the branch next to the model: trunk offset minus trunk radius plus
			// branch radius, floored at zero, e.g. 0.3 - 0.2 + 0.3 = 0.4.
			float cylindeHeight = Math.Max(TrunkOffset - TrunkDiameter / 2 + BranchDiameter / 2, 0);
			if (parentTip?.Kind == SupportNodeKind.BranchEnd)
			{
				// The BranchEnd offset points at that contact's lineThreeCircle, so 34 back is
				// lineOneCircle and 17 back is lineTwoCirc. All 17 points of each circle, centre
				// included, are paired along the branch from the model to the joint.
				int pos = dictionary[parentTip.Id];
				var baseTipCirclePoints = new List<Tuple<Vector3, Vector3>>();
				for (int i = 0; i < 16 + 1; i++)
				{
					baseTipCirclePoints.Add(new Tuple<Vector3, Vector3>(VectorConverter.ToVector3(Vertices[i + pos - 32 - 2]), VectorConverter.ToVector3(Vertices[i + pos - 16 - 1])));
				}
				if (CheckConnectionPossibility(modelParts, baseTipCirclePoints, cylindeHeight))
				{
					return true;
				}
				var baseTipCirclePointsBase1 = new List<Tuple<Vector3, Vector3>>();
				for (int i = 0; i < 16 + 1; i++)
				{
					// Then lineThreeCircle is paired with the result circle 17 further on, which
					// is the branch from the joint to the pillar, checked with zero height.
					baseTipCirclePointsBase1.Add(new Tuple<Vector3, Vector3>(VectorConverter.ToVector3(Vertices[i + pos]), VectorConverter.ToVector3(Vertices[i + pos + 16 + 1])));
				}
				if (CheckConnectionPossibility(modelParts, baseTipCirclePointsBase1, 0))
				{
					return true;
				}
			}

			if (parentTip == null)
			{
				foreach (SupportNode tipPart in Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList())
				{
					// A ModelPoint offset is its lineOneCircle, so pairing it with the next circle
					// checks the branch from the model to the joint.
					int pos = dictionary[tipPart.Id];
					var baseTipCirclePoints = new List<Tuple<Vector3, Vector3>>();
					for (int i = 0; i < 16 + 1; i++)
					{
						baseTipCirclePoints.Add(new Tuple<Vector3, Vector3>(VectorConverter.ToVector3(Vertices[i + pos]), VectorConverter.ToVector3(Vertices[i + pos + 16 + 1])));
					}
					if (CheckConnectionPossibility(modelParts, baseTipCirclePoints, cylindeHeight))
					{
						return true;
					}
				}
			}
			if (parentTip == null || parentTip.Kind == SupportNodeKind.PillarTop)
			{
				foreach (SupportNode branchEnd in Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList())
				{
					int pos = dictionary[branchEnd.Id];
					var baseTipCirclePoints = new List<Tuple<Vector3, Vector3>>();
					for (int i = 0; i < 16 + 1; i++)
					{
						baseTipCirclePoints.Add(new Tuple<Vector3, Vector3>(VectorConverter.ToVector3(Vertices[i + pos]), VectorConverter.ToVector3(Vertices[i + pos + 16 + 1])));
					}
					if (CheckConnectionPossibility(modelParts, baseTipCirclePoints, 0))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Recomputes the vertex offset of each block written by Generate, in the same order and
		/// with fixed sizes of 17 per circle and 258 per sphere. Node ids key the blocks they own:
		/// ModelPoint to lineOneCircle, BranchEnd to lineThreeCircle, PillarTop to the pillar top
		/// copy before the base, PillarBase to the base circle, and BaseTip to its support circle.
		/// The other blocks get fresh Guids only to advance the position. Example: without trunk
		/// spheres, the second contact's ModelPoint sits at 85.
		/// </summary>
		private Dictionary<Guid, int> GetTCountPartsIdentifiers()
		{
			Dictionary<Guid, int> offsets = new Dictionary<Guid, int>();
			List<SupportNode> modelPoints = Nodes.Where(x => x.Kind == SupportNodeKind.ModelPoint).ToList();
			List<SupportNode> branchEnds = Nodes.Where(x => x.Kind == SupportNodeKind.BranchEnd).ToList();
			SupportNode pillarTop = Nodes.First(x => x.Kind == SupportNodeKind.PillarTop);
			SupportNode pillarBase = Nodes.First(x => x.Kind == SupportNodeKind.PillarBase);
			List<SupportNode> baseTips = Nodes.Where(x => x.Kind == SupportNodeKind.BaseTip).ToList();
			int position = 0;
			for (int i = 0; i < modelPoints.Count; i++)
			{
				if (Math.Abs(TrunkDiameter) > 0.001f)
				{
					offsets.Add(Guid.NewGuid(), position);
					position += 258;
				}
				offsets.Add(modelPoints[i].Id, position);
				position += 17;
				offsets.Add(Guid.NewGuid(), position);
				position += 17;
				offsets.Add(branchEnds[i].Id, position);
				position += 17;
				offsets.Add(Guid.NewGuid(), position);
				position += 17;
				offsets.Add(Guid.NewGuid(), position);
				position += 17;
			}
			offsets.Add(pillarTop.Id, position);
			position += 17;
			offsets.Add(pillarBase.Id, position);
			position += 17;
			foreach (SupportNode baseTip in baseTips)
			{
				offsets.Add(Guid.NewGuid(), position);
				position += 17;
				offsets.Add(baseTip.Id, position);
				position += 17;
				if (Math.Abs(TrunkDiameter) > 0.001f)
				{
					offsets.Add(Guid.NewGuid(), position);
					position += 258;
				}
			}
			return offsets;
		}
	}
}
