/*
 * Builds a tree-shaped support whose tips each run through a bent branch to one shared junction,
 * then down a pillar to a base and optional feet. The constructors build the node list as tip and
 * branch-end pairs followed by a single junction. TryAddBranch merges another support into the
 * tree after a bounding-box and per-facet collision test. CanPlaceSupport and RegisterContact edit
 * nodes and drop pillar-base and foot nodes. Generate turns the nodes into a mesh of 17-point
 * rings and spheres, and CalculateIndexes reproduces that vertex layout so IsPointSupported can
 * read ring points back from Points. Tips and branch ends are paired by their order in Nodes
 * throughout.
 */
namespace TreeSupports;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading;
using System.Threading.Tasks;
using global::MessagePack;
using VectorBounds;
using FacetModel;
using MeshGeometry;
using ParallelLinqExtensions;
using Printing.Primitives;
using Slicing.Model;
using SupportGeneration;
using PillarSupports;
using ResinSupportGeneration;
using SupportModels;
using VectorMath;
using Melvidor.Data;
using Melvidor.Data.Structs;
using Melvidor.Support;

[MessagePackObject()]
public class TreeSupport : SupportGeneratorBase
{
	/// <summary>
	/// Centre used by DistanceToAnchor; copied from a source junction or from ComputeAnchor's Item2
	/// after a merge, and left at zero by the control-point constructor.
	/// </summary>
	private Vector3 anchorPoint = Vector3.Zero;

	protected override PrimitiveKind GetPrimitiveKind() => PrimitiveKind.Tree;

	public override SupportModel GetSupportModel()
	{
		return new SupportModel(SupportId, (int)GetPrimitiveKind(), TipDiameter, BaseDiameter, Spacing, StepLength, LayerHeight, OverhangAngle, SubdivisionDepth, ModelIds, SupportRadius, IsRaftEnabled);
	}

	/// <summary>
	/// Each parameter is stored in the property at the same position regardless of its name, e.g.
	/// bottomTipRadius goes to TipDiameter and cutBottomZ to OverhangAngle.
	/// </summary>
	[MessagePack.SerializationConstructorAttribute]
	public TreeSupport(List<Point3> modelPoints, List<TriangleIndices> modelTriangles, Guid id, List<SupportPart> points, float bottomTipRadius, float topBranchRadius, float topTipRadius, float topTipHeight, float height, List<Guid> connectionIds, float cutBottomZ, int tipSegments, float maxBranchDist, bool collisions)
	{
		Points = modelPoints;
		TriangleIndices = modelTriangles;
		SupportId = id;
		Nodes = points;
		TipDiameter = bottomTipRadius;
		BaseDiameter = topBranchRadius;
		Spacing = topTipRadius;
		StepLength = topTipHeight;
		LayerHeight = height;
		ModelIds = connectionIds;
		OverhangAngle = cutBottomZ;
		SubdivisionDepth = tipSegments;
		// A non-positive maxBranchDist falls back to topTipHeight.
		SupportRadius = maxBranchDist > 0f ? maxBranchDist : topTipHeight;
		IsRaftEnabled = collisions;
	}
	
	/// <summary>
	/// controlPointsTo needs at least as many entries as controlPointsFrom; each pair yields a Tip
	/// anchored at the negated to-vector and a BranchEnd placed by ClampToBuildPlate, then one
	/// Junction is appended last from all branch ends, with LayerHeight as the clamp diameter.
	/// </summary>
	internal TreeSupport(List<Vector3> controlPointsFrom, List<Vector3> controlPointsTo, float bottomTipRadius, float topBranchRadius, float topTipRadius, float topTipHeight, float height, List<Guid> connectionIds, float cutBottomZ, int tipSegments, float maxBranchDist, bool collisions, PlatformSize platformSize)
	{
		SupportId = Guid.NewGuid();
		TipDiameter = bottomTipRadius;
		BaseDiameter = topBranchRadius;
		Spacing = topTipRadius;
		StepLength = topTipHeight;
		LayerHeight = height;
		OverhangAngle = cutBottomZ;
		SubdivisionDepth = tipSegments;
		SupportRadius = maxBranchDist;
		ModelIds = connectionIds;
		IsRaftEnabled = collisions;
		Nodes = new List<SupportPart>();
		for (int index = 0; index < controlPointsFrom.Count; index++)
		{
			Vector3 branchEnd = ClampToBuildPlate(controlPointsFrom[index], controlPointsTo[index], true, OverhangAngle, platformSize);
			// The Tip is added before its BranchEnd so the order-based pairing in later methods
			// holds.
			Nodes.Add(new SupportPart(PartKind.Tip, controlPointsFrom[index], -controlPointsTo[index]));
			Nodes.Add(new SupportPart(PartKind.BranchEnd, branchEnd, null));
		}
		Vector3 junction = ComputeAnchor(Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList(), LayerHeight, platformSize).Item1;
		Nodes.Add(new SupportPart(PartKind.Junction, junction, null));
	}
	
	/// <summary>
	/// Wraps an existing structure as a one-branch tree; BranchEnd and Junction both start at the
	/// source junction, so the branch has zero length until a merge moves the junction. First
	/// throws if the source lacks a Tip or Junction.
	/// </summary>
	internal TreeSupport(SupportStructure point, float height, float cutBottomZ)
	{
		SupportId = Guid.NewGuid();
		TipDiameter = point.TipDiameter;
		BaseDiameter = point.BaseDiameter;
		Spacing = point.Spacing;
		StepLength = point.StepLength;
		LayerHeight = height;
		OverhangAngle = cutBottomZ;
		SubdivisionDepth = point.SubdivisionDepth;
		SupportRadius = point.SupportRadius;
		ModelIds = point.ModelIds;
		IsRaftEnabled = false;
		Nodes = new List<SupportPart>();
		SupportPart tip = point.Nodes.First(p => p.SupportType == PartKind.Tip);
		SupportPart junction = point.Nodes.First(p => p.SupportType == PartKind.Junction);
		anchorPoint = junction.Point;
		Nodes.Add(new SupportPart(PartKind.Tip, tip.Point, tip.Anchor));
		Nodes.Add(new SupportPart(PartKind.BranchEnd, junction.Point, null));
		Nodes.Add(new SupportPart(PartKind.Junction, junction.Point, null));
	}

	/// <summary>
	/// Averages the parts, clamps X and Y to stay half a diameter inside the platform, then drops
	/// Z. Example: ends (0,0,10) and (4,0,10), diameter 1, large platform: centre (2,0,10), Y
	/// raised to 0.5, each end is about 2.06 away horizontally, so Item1 is (2,0.5,~7.94) and Item2
	/// is (2,0.5,10).
	/// </summary>
	internal Tuple<Vector3, Vector3> ComputeAnchor(List<SupportPart> parts, float diameter, PlatformSize platformSize)
	{
		Vector3 center = Vector3.Zero;
		foreach (SupportPart part in parts)
		{
			center += part.Point;
		}
		center /= parts.Count;
		if (center.X < diameter / 2f)
		{
			center.X = diameter / 2f;
		}
		else if (center.X > platformSize.X - diameter / 2f)
		{
			center.X = (float)platformSize.X - diameter / 2f;
		}
		if (center.Y < diameter / 2f)
		{
			center.Y = diameter / 2f;
		}
		else if (center.Y > platformSize.Y - diameter / 2f)
		{
			center.Y = (float)platformSize.Y - diameter / 2f;
		}
		float lowestZ = float.MaxValue;
		foreach (SupportPart part in parts)
		{
			// Subtracting the horizontal distance from each height puts the junction on or below a
			// 45-degree line down from every part; the result is then floored at zero.
			lowestZ = Math.Min(part.Point.Z - VectorExtensions.DistanceXY(center, part.Point), lowestZ);
		}
		return new Tuple<Vector3, Vector3>(new Vector3(center.X, center.Y, Math.Max(lowestZ, 0f)), center);
	}

	/// <summary>
	/// Throws if the other structure has no Junction.
	/// </summary>
	internal float DistanceToAnchor(SupportStructure other)
	{
		Vector3 junction = other.Nodes.First(p => p.SupportType == PartKind.Junction).Point;
		return Vector3.Distance(anchorPoint, junction);
	}

	/// <summary>
	/// Returns false without changing anything unless every check passes; state is only written
	/// after the collision test.
	/// </summary>
	internal bool TryAddBranch(SupportStructure other, float maxDistance, List<ModelData> models, PlatformSize platformSize)
	{
		SupportPart otherTip = other.Nodes.First(p => p.SupportType == PartKind.Tip);
		SupportPart otherJunction = other.Nodes.First(p => p.SupportType == PartKind.Junction);
		List<SupportPart> tips = Nodes.Where(p => p.SupportType == PartKind.Tip).ToList();
		List<SupportPart> branchEnds = Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList();
		foreach (SupportPart branchEnd in branchEnds)
		{
			// A single existing branch end farther than maxDistance from the other junction
			// rejects the merge.
			if (Vector3.Distance(branchEnd.Point, otherJunction.Point) > maxDistance)
			{
				return false;
			}
		}
		tips.Add(otherTip);
		branchEnds.Add(otherJunction);
		// The pillar widens by 0.05 per successful merge, rounded to two decimals: LayerHeight 1.0
		// becomes 1.05, then 1.1.
		float pillarDiameter = (float)Math.Round(LayerHeight + 0.05f, 2);
		Tuple<Vector3, Vector3> anchor = ComputeAnchor(branchEnds, pillarDiameter, platformSize);
		// Merges whose new junction would sit at or below Z 1.5 are refused.
		if (anchor.Item1.Z <= 1.5f)
		{
			return false;
		}
		Vector3 junction = anchor.Item1;
		List<Vector3> boundingPoints = new List<Vector3>() { junction };
		List<Tuple<Vector3, Vector3, float>> branchesData = new List<Tuple<Vector3, Vector3, float>>();
		// Depth below the junction that is both added to the bounding box and used as the hit
		// thickness for the pillar-top test.
		float bottomTipMinZ = Math.Max(pillarDiameter * SupportManager.InvSqrt2, SupportRadius * SupportManager.SqrtThreeOver2);
		// The 0.2 added to the diameter is clearance, matching the branch rings below.
		float pillarRadius = (pillarDiameter + 0.2f) / 2f;
		boundingPoints.Add(junction - new Vector3(pillarRadius, pillarRadius, bottomTipMinZ));
		boundingPoints.Add(junction + new Vector3(pillarRadius, pillarRadius, 0f));
		List<Vector3> topPillarPoints = GeometryHelpers.CreateCircleVectors(junction, pillarRadius, 16, null);
		for (int index = 0; index < branchEnds.Count; index++)
		{
			Vector3 tipDirection = Vector3.Normalize(tips[index].Point - branchEnds[index].Point);
			// The branch direction is measured from the new junction, which is the point Generate
			// builds each branch toward.
			Vector3 branchDirection = Vector3.Normalize(branchEnds[index].Point - junction);
			// Radius is OverhangAngle plus the same 0.2 clearance; the normal leans toward the
			// branch direction like Generate's upper end ring.
			List<Vector3> branchRing = GeometryHelpers.CreateCircleVectors(branchEnds[index].Point, (OverhangAngle + 0.2f) / 2f, 16, Vector3.Normalize(branchDirection + tipDirection * 0.5f));
			Vector3 coneDirection = new Vector3(branchDirection.X, branchDirection.Y, branchDirection.Z);
			// For branches more than 30 degrees from vertical the cone direction's Z is replaced
			// by SupportManager.HalfSqrt3 before normalising, as Generate does.
			if (VectorExtensions.AngleBetween(VectorExtensions.UpVector(), branchDirection) > 30d)
			{
				coneDirection.Z = SupportManager.HalfSqrt3;
			}
			List<Vector3> coneRing = BuildConeVectors(junction, pillarDiameter + 0.2f, Vector3.Normalize(coneDirection), topPillarPoints);
			// Ring point k pairs with cone point k; each pair is stored as origin, unit direction
			// and length for the ray-facet test.
			for (int ringIndex = 0; ringIndex < branchRing.Count; ringIndex++)
			{
				boundingPoints.Add(branchRing[ringIndex]);
				boundingPoints.Add(coneRing[ringIndex]);
				Vector3 segment = coneRing[ringIndex] - branchRing[ringIndex];
				branchesData.Add(new Tuple<Vector3, Vector3, float>(branchRing[ringIndex], Vector3.Normalize(segment), segment.Length()));
			}
		}
		// Models and facets whose bounds miss this box are skipped before any segment test.
		BoundingBox supportBoundingBox = new BoundingBox(boundingPoints);
		foreach (ModelData model in models)
		{
			if (model.GetSettings().Intersects(supportBoundingBox))
			{
				ParallelOptions options = ParallelQueryExtensions.CreateParallelOptions(default(CancellationToken));
				bool isCollision = false;
				// Facets are tested in parallel and the loop is stopped once a hit is found.
				Parallel.ForEach(model.GetFacets(), options, (Facet modelTriangle, ParallelLoopState state) =>
				{
					if (modelTriangle.GetBounds().Intersects(supportBoundingBox))
					{
						foreach (Tuple<Vector3, Vector3, float> branch in branchesData)
						{
							if (!isCollision && GeometryHelpers.IntersectsFacet(modelTriangle, branch.Item1, branch.Item2, 0f, branch.Item3))
							{
								isCollision = true;
								state.Stop();
								break;
							}
						}
						// The pillar-top circle is also cast downward; a hit within bottomTipMinZ
						// counts as a collision.
						if (!isCollision && GeometryHelpers.HasHitWithinThickness(modelTriangle, topPillarPoints, VectorExtensions.DownVector(), bottomTipMinZ))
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
		LayerHeight = pillarDiameter;
		if (SupportRadius < LayerHeight)
		{
			SupportRadius = LayerHeight;
		}
		ModelIds = ModelIds.Union(other.ModelIds).ToList();
		anchorPoint = anchor.Item2;
		// In the node order the constructors and this method build, the last node is the junction;
		// the new tip and branch end go before the re-added junction so pairing stays intact.
		Nodes.RemoveAt(Nodes.Count - 1);
		Nodes.Add(new SupportPart(PartKind.Tip, otherTip.Point, otherTip.Anchor));
		Nodes.Add(new SupportPart(PartKind.BranchEnd, otherJunction.Point, null));
		Nodes.Add(new SupportPart(PartKind.Junction, junction, null));
		return true;
	}
	
	/// <summary>
	/// Returns false when every compared setting matches within 0.001; the collisions flag is not
	/// compared, so a change to it alone is neither stored nor reported.
	/// </summary>
	internal override bool CanPlaceSupport(float bottomTipRadius, float topBranchRadius, float topTipRadius, float topTipHeight, float height, float cutBottomZ, int tipSegments, float maxBranchDist, bool collisions, PlatformSize platformSize)
	{
		if (Math.Abs(bottomTipRadius - TipDiameter) < 0.001f && Math.Abs(topBranchRadius - BaseDiameter) < 0.001f && Math.Abs(topTipRadius - Spacing) < 0.001f && Math.Abs(topTipHeight - StepLength) < 0.001f && Math.Abs(height - LayerHeight) < 0.001f && Math.Abs(cutBottomZ - OverhangAngle) < 0.001f && tipSegments == SubdivisionDepth && Math.Abs(maxBranchDist - SupportRadius) < 0.001f)
		{
			return false;
		}
		float stepDelta = Math.Abs(topTipHeight - StepLength);
		float heightDelta = Math.Abs(height - LayerHeight);
		float cutDelta = Math.Abs(cutBottomZ - OverhangAngle);
		TipDiameter = bottomTipRadius;
		BaseDiameter = topBranchRadius;
		Spacing = topTipRadius;
		StepLength = topTipHeight;
		LayerHeight = height;
		OverhangAngle = cutBottomZ;
		SubdivisionDepth = tipSegments;
		SupportRadius = maxBranchDist;
		IsRaftEnabled = collisions;
		if (stepDelta > 0.001f || heightDelta > 0.001f || cutDelta > 0.001f)
		{
			List<SupportPart> tips = Nodes.Where(p => p.SupportType == PartKind.Tip).ToList();
			List<SupportPart> branchEnds = Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList();
			for (int index = 0; index < branchEnds.Count; index++)
			{
				Vector3 direction = Vector3.Normalize(branchEnds[index].Point - tips[index].Point);
				// Re-clamps along the existing tip-to-end direction with false as the third
				// argument, unlike the constructor, which passes the to-vector and true.
				branchEnds[index].Point = ClampToBuildPlate(tips[index].Point, direction, false, OverhangAngle, platformSize);
			}
			Nodes.First(p => p.SupportType == PartKind.Junction).Point = ComputeAnchor(branchEnds, LayerHeight, platformSize).Item1;
		}
		// Pillar-base and foot nodes are removed whenever true is returned.
		Nodes.RemoveAll(p => p.SupportType == PartKind.PillarBase || p.SupportType == PartKind.Foot);
		return true;
	}
	
	/// <summary>
	/// Only a BranchEnd or Junction takes the target position; a Tip stays put. First throws if no
	/// node has partId.
	/// </summary>
	internal override void RegisterContact(Guid partId, Vector3 targetPosition)
	{
		SupportPart part = Nodes.First(p => p.Id == partId);
		if (part.SupportType == PartKind.BranchEnd || part.SupportType == PartKind.Junction)
		{
			part.Point = targetPosition;
		}
		List<SupportPart> tips = Nodes.Where(p => p.SupportType == PartKind.Tip).ToList();
		List<SupportPart> topBranchParts = Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList();
		List<float> distances = tips.Select((t, i) => Vector3.Distance(t.Point, topBranchParts[i].Point)).ToList();
		// True when any tip-to-end length differs from the first by more than 0.01, e.g. 3.00 and
		// 3.02; with no tips Any sees nothing and gives false.
		IsRaftEnabled = distances.Any(o => Math.Abs(o - distances[0]) > 0.01);
		Nodes.RemoveAll(p => p.SupportType == PartKind.PillarBase || p.SupportType == PartKind.Foot);
	}
	
	internal override void ProcessLayers(List<ModelData> connectedParts, int platformHeight)
	{
		TryAddSupport(connectedParts, false, platformHeight);
	}
	
	/// <summary>
	/// This type supplies no maximum height.
	/// </summary>
	protected override float? GetMaxSupportHeight()
	{
		return null;
	}
	
	/// <summary>
	/// Rebuilds Points and TriangleIndices from nothing each call.
	/// </summary>
	internal override void Generate()
	{
		Points = new List<Point3>();
		TriangleIndices = new List<TriangleIndices>();
		// Four or fewer nodes, such as one branch with junction and pillar base but no feet,
		// produce only a 0.5-radius ball and no branch mesh.
		if (Nodes.Count <= 4)
		{
			SupportPart singleTip = Nodes.First(p => p.SupportType == PartKind.Tip);
			SupportPart singleEnd = Nodes.First(p => p.SupportType == PartKind.BranchEnd);
			Vector3 direction = Vector3.Normalize(singleTip.Point - singleEnd.Point);
			// With BaseDiameter 0.2 the ball centre sits 0.3 back from the tip toward the branch
			// end.
			Tuple<List<Point3>, List<TriangleIndices>> ball = GeometryHelpers.CreateSphereMesh(singleTip.Point - direction * (0.5f - BaseDiameter), 0.5f, 16, 16);
			Points.AddRange(ball.Item1);
			TriangleIndices.AddRange(ball.Item2);
			ClampNegativeZ(Points);
			return;
		}
		// Index in Points of the first vertex of the block whose triangles are being written.
		int offset = 0;
		List<SupportPart> tips = Nodes.Where(p => p.SupportType == PartKind.Tip).ToList();
		List<SupportPart> branchEnds = Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList();
		SupportPart junction = Nodes.First(p => p.SupportType == PartKind.Junction);
		SupportPart pillarBase = Nodes.First(p => p.SupportType == PartKind.PillarBase);
		List<SupportPart> feet = Nodes.Where(p => p.SupportType == PartKind.Foot).ToList();
		// Every ring list has 17 points: element 0 is used as a fan centre and 1 to 16 as the rim.
		// This ring is appended once per branch and once more before the pillar.
		List<Point3> junctionRing = GeometryHelpers.CreateCirclePoints(junction.Point, LayerHeight / 2f, 16, null);
		for (int branch = 0; branch < tips.Count; branch++)
		{
			Vector3 tipDirection = Vector3.Normalize(tips[branch].Point - branchEnds[branch].Point);
			Vector3 tipCenter = tips[branch].Point - tipDirection * (TipDiameter / 2f - BaseDiameter);
			Vector3 branchDirection = Vector3.Normalize(branchEnds[branch].Point - junction.Point);
			if (Math.Abs(TipDiameter) > 0.001f)
			{
				Tuple<List<Point3>, List<TriangleIndices>> sphere = GeometryHelpers.CreateSphereMesh(tipCenter, TipDiameter / 2f, 16, 16);
				Points.AddRange(sphere.Item1);
				// The helper's indices start at zero, so they are shifted in place to this
				// sphere's position in Points.
				foreach (TriangleIndices triangle in sphere.Item2)
				{
					triangle.V1 += offset;
					triangle.V2 += offset;
					triangle.V3 += offset;
				}
				TriangleIndices.AddRange(sphere.Item2);
				offset += sphere.Item1.Count;
			}
			List<Point3> tipRing = GeometryHelpers.CreateCirclePoints(tipCenter, Spacing / 2f, 16, tips[branch].Anchor);
			// Both end rings share centre and radius and differ only in normal, one leaning to the
			// tip direction and one to the branch direction; the tube between them forms the bend.
			List<Point3> lowerEndRing = GeometryHelpers.CreateCirclePoints(branchEnds[branch].Point, OverhangAngle / 2f, 16, Vector3.Normalize(tipDirection + branchDirection * 0.5f));
			List<Point3> upperEndRing = GeometryHelpers.CreateCirclePoints(branchEnds[branch].Point, OverhangAngle / 2f, 16, Vector3.Normalize(branchDirection + tipDirection * 0.5f));
			Vector3 coneDirection = new Vector3(branchDirection.X, branchDirection.Y, branchDirection.Z);
			if (VectorExtensions.AngleBetween(VectorExtensions.UpVector(), branchDirection) > 30d)
			{
				coneDirection.Z = SupportManager.HalfSqrt3;
			}
			List<Point3> coneRing = BuildConePoints(junction.Point, LayerHeight, Vector3.Normalize(coneDirection), junctionRing);
			for (int index = 0; index < lowerEndRing.Count; index++)
			{
				// Where a lower-ring point sits below its upper-ring partner it is moved onto that
				// partner, e.g. Z 4.8 against 5.0 takes the upper point's coordinates.
				if (lowerEndRing[index].Z < upperEndRing[index].Z)
				{
					Point3 shift = upperEndRing[index] - lowerEndRing[index];
					lowerEndRing[index] += shift;
				}
			}
			// This append order, each ring 17 points, fixes every offset used below.
			Points.AddRange(tipRing.Concat(lowerEndRing).Concat(upperEndRing).Concat(coneRing).Concat(junctionRing));
			// Closes the tip ring with a fan about element 0; next wraps rim 16 back to 1, so k=0
			// joins 1 and 2 and k=15 joins 16 and 1.
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(offset, k + 1 + offset, next + offset));
			}
			// Each triangle pair joins rim points k+1 and next of one ring to the same rim points
			// of the ring that starts Count entries later.
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + tipRing.Count + offset, next + offset, k + 1 + offset));
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + tipRing.Count + offset, next + tipRing.Count + offset));
			}
			offset += tipRing.Count;
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + lowerEndRing.Count + offset, next + offset, k + 1 + offset));
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + lowerEndRing.Count + offset, next + lowerEndRing.Count + offset));
			}
			offset += lowerEndRing.Count;
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + upperEndRing.Count + offset, next + offset, k + 1 + offset));
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + upperEndRing.Count + offset, next + upperEndRing.Count + offset));
			}
			offset += upperEndRing.Count;
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + coneRing.Count + offset, next + offset, k + 1 + offset));
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + coneRing.Count + offset, next + coneRing.Count + offset));
			}
			// The junction copy only ends the cone tube; stepping past it keeps offset aligned
			// with the next branch's block.
			offset += coneRing.Count;
			offset += junctionRing.Count;
		}
		List<Point3> baseRing = GeometryHelpers.CreateCirclePoints(pillarBase.Point, LayerHeight / 2f, 16, null);
		Points.AddRange(junctionRing.Concat(baseRing));
		for (int k = 0; k < 16; k++)
		{
			int next = k == 15 ? 1 : k + 2;
			TriangleIndices.Add(new TriangleIndices(k + 1 + junctionRing.Count + offset, next + offset, k + 1 + offset));
			TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + junctionRing.Count + offset, next + junctionRing.Count + offset));
		}
		offset += junctionRing.Count;
		// Stays at the base ring so every foot's first tube starts from the same ring.
		int baseOffset = offset;
		foreach (SupportPart foot in feet)
		{
			Vector3 footDirection = Vector3.Normalize(pillarBase.Point - foot.Point);
			Vector3 footCenter = foot.Point + footDirection * (TipDiameter / 2f - BaseDiameter);
			List<Point3> footTopRing = GeometryHelpers.CreateCirclePoints(pillarBase.Point, LayerHeight / 2f, 16, footDirection);
			List<Point3> footRing = GeometryHelpers.CreateCirclePoints(footCenter, Spacing / 2f, 16, foot.Anchor);
			// Finds the highest point of the tilted foot-top ring, then translates the whole ring
			// so that point lands on the base ring's point with the same index.
			int highest = 0;
			for (int index = 1; index < footTopRing.Count; index++)
			{
				if (footTopRing[index].Z > footTopRing[highest].Z)
				{
					highest = index;
				}
			}
			Point3 lift = baseRing[highest] - footTopRing[highest];
			for (int index = 0; index < footTopRing.Count; index++)
			{
				footTopRing[index] += lift;
			}
			ClampNegativeZ(footRing);
			Points.AddRange(footTopRing.Concat(footRing));
			// Offset trails by one ring: at the top of each foot iteration offset + 17 is where
			// this foot's top ring begins, hence footTopRing.Count is added here while baseOffset
			// addresses the base ring.
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + footTopRing.Count + offset, next + baseOffset, k + 1 + baseOffset));
				TriangleIndices.Add(new TriangleIndices(next + baseOffset, k + 1 + footTopRing.Count + offset, next + footTopRing.Count + offset));
			}
			// After this and the next increment offset is the foot ring's start, its fan centre;
			// adding the sphere count later leaves offset 17 below the next free index again.
			offset += baseRing.Count;
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(k + 1 + footRing.Count + offset, next + offset, k + 1 + offset));
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + footRing.Count + offset, next + footRing.Count + offset));
			}
			offset += footTopRing.Count;
			// Fan closing the foot ring, wound opposite to the tip cap.
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + offset, offset));
			}
			if (Math.Abs(TipDiameter) > 0.001f)
			{
				Tuple<List<Point3>, List<TriangleIndices>> sphere = GeometryHelpers.CreateSphereMesh(footCenter, TipDiameter / 2f, 16, 16);
				ClampNegativeZ(sphere.Item1);
				Points.AddRange(sphere.Item1);
				foreach (TriangleIndices triangle in sphere.Item2)
				{
					triangle.V1 += offset + footRing.Count;
					triangle.V2 += offset + footRing.Count;
					triangle.V3 += offset + footRing.Count;
				}
				TriangleIndices.AddRange(sphere.Item2);
				offset += sphere.Item1.Count;
			}
		}
		// Without feet the base ring, which offset now addresses, is capped by a fan.
		if (!feet.Any())
		{
			for (int k = 0; k < 16; k++)
			{
				int next = k == 15 ? 1 : k + 2;
				TriangleIndices.Add(new TriangleIndices(next + offset, k + 1 + offset, offset));
			}
		}
		ClampNegativeZ(Points);
	}
	
	/// <summary>
	/// Returns true once HasCollision reports a hit for 17 segments joining matching points of two
	/// rings in Points. A BranchEnd id checks its tip-to-lower and upper-to-cone segments,
	/// Guid.Empty checks every tip and every branch end, a Junction checks only branch ends, and
	/// any other kind returns false. Points must come from Generate on the current nodes.
	/// </summary>
	internal override bool IsPointSupported(List<ModelData> parts, Guid ignorePartId)
	{
		Dictionary<Guid, int> indexes = CalculateIndexes();
		SupportPart part = ignorePartId != Guid.Empty ? Nodes.First(p => p.Id == ignorePartId) : null;
		// Floored at zero; BaseDiameter 0.2, TipDiameter 0.6 and Spacing 0.4 give 0.1.
		float tipOffset = Math.Max(BaseDiameter - TipDiameter / 2f + Spacing / 2f, 0f);
		if (part?.SupportType == PartKind.BranchEnd)
		{
			// A branch-end id maps to the upper end ring; 34 back is the tip ring and 17 back the
			// lower end ring.
			int start = indexes[part.Id];
			List<Tuple<Vector3, Vector3>> lowerSegments = new List<Tuple<Vector3, Vector3>>();
			for (int k = 0; k < 17; k++)
			{
				lowerSegments.Add(new Tuple<Vector3, Vector3>(VectorExtensions.ToVector3(Points[k + start - 32 - 2]), VectorExtensions.ToVector3(Points[k + start - 16 - 1])));
			}
			if (HasCollision(parts, lowerSegments, tipOffset))
			{
				return true;
			}
			List<Tuple<Vector3, Vector3>> upperSegments = new List<Tuple<Vector3, Vector3>>();
			for (int k = 0; k < 17; k++)
			{
				upperSegments.Add(new Tuple<Vector3, Vector3>(VectorExtensions.ToVector3(Points[k + start]), VectorExtensions.ToVector3(Points[k + start + 16 + 1])));
			}
			if (HasCollision(parts, upperSegments, 0f))
			{
				return true;
			}
		}
		if (part == null)
		{
			foreach (SupportPart tip in Nodes.Where(p => p.SupportType == PartKind.Tip).ToList())
			{
				int start = indexes[tip.Id];
				List<Tuple<Vector3, Vector3>> segments = new List<Tuple<Vector3, Vector3>>();
				for (int k = 0; k < 17; k++)
				{
					segments.Add(new Tuple<Vector3, Vector3>(VectorExtensions.ToVector3(Points[k + start]), VectorExtensions.ToVector3(Points[k + start + 16 + 1])));
				}
				if (HasCollision(parts, segments, tipOffset))
				{
					return true;
				}
			}
		}
		if (part == null || part.SupportType == PartKind.Junction)
		{
			foreach (SupportPart branchEnd in Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList())
			{
				int start = indexes[branchEnd.Id];
				List<Tuple<Vector3, Vector3>> segments = new List<Tuple<Vector3, Vector3>>();
				for (int k = 0; k < 17; k++)
				{
					segments.Add(new Tuple<Vector3, Vector3>(VectorExtensions.ToVector3(Points[k + start]), VectorExtensions.ToVector3(Points[k + start + 16 + 1])));
				}
				if (HasCollision(parts, segments, 0f))
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// Mirrors Generate's multi-node vertex layout, counting 258 vertices per sphere when
	/// TipDiameter is nonzero and 17 per ring. Rings without a node get fresh Guid keys, so only
	/// real ids are looked up. Throws when no Junction or PillarBase exists.
	/// </summary>
	private Dictionary<Guid, int> CalculateIndexes()
	{
		Dictionary<Guid, int> indexes = new Dictionary<Guid, int>();
		List<SupportPart> tips = Nodes.Where(p => p.SupportType == PartKind.Tip).ToList();
		List<SupportPart> branchEnds = Nodes.Where(p => p.SupportType == PartKind.BranchEnd).ToList();
		SupportPart junction = Nodes.First(p => p.SupportType == PartKind.Junction);
		SupportPart pillarBase = Nodes.First(p => p.SupportType == PartKind.PillarBase);
		List<SupportPart> feet = Nodes.Where(p => p.SupportType == PartKind.Foot).ToList();
		int index = 0;
		for (int branch = 0; branch < tips.Count; branch++)
		{
			if (Math.Abs(TipDiameter) > 0.001f)
			{
				indexes.Add(Guid.NewGuid(), index);
				index += 258;
			}
			indexes.Add(tips[branch].Id, index);
			index += 17;
			indexes.Add(Guid.NewGuid(), index);
			index += 17;
			indexes.Add(branchEnds[branch].Id, index);
			index += 17;
			indexes.Add(Guid.NewGuid(), index);
			index += 17;
			indexes.Add(Guid.NewGuid(), index);
			index += 17;
		}
		// The junction id maps to the final junction ring, not the per-branch copies.
		indexes.Add(junction.Id, index);
		index += 17;
		indexes.Add(pillarBase.Id, index);
		index += 17;
		foreach (SupportPart foot in feet)
		{
			indexes.Add(Guid.NewGuid(), index);
			index += 17;
			indexes.Add(foot.Id, index);
			index += 17;
			if (Math.Abs(TipDiameter) > 0.001f)
			{
				indexes.Add(Guid.NewGuid(), index);
				index += 258;
			}
		}
		return indexes;
	}
}
