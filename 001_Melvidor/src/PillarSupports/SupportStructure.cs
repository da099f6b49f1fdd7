/*
 * Models one pillar support as a list of typed nodes (a Contact on the model, a Collar below it,
 * an optional Junction and any number of Foot nodes), with its size settings held in base-class
 * properties. The internal constructor places the contact and clamps the collar toward the build
 * plate. TryAttach then casts rays from a ring around the tip toward candidate points to find a
 * clear path, adding a Foot on the plate or where the rays hit a model. CanPlaceSupport and
 * RegisterContact change settings or move the collar, then drop Junction and Foot nodes so they
 * can be rebuilt. Generate turns the nodes into spheres and 17-vertex rings, and
 * BuildPartAddressMap repeats that vertex layout so IsPointSupported can read ring vertices back
 * out of Points; Generate must run on the current nodes first.
 */
using PillarSupports;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System;
using Melvidor.Data;
using MessagePack;
using Melvidor.Data.Structs;
using Melvidor.Support;
using SupportGeneration;
using ResinSupportGeneration;
using SupportModels;
using Printing.Primitives;
using Slicing.Model;
using VectorMath;
using VectorBounds;
using MeshGeometry;

#nullable enable

namespace PillarSupports
{
	/// <summary>
	/// Parameter names in the constructors and overrides do not match the properties they fill:
	/// attachDepth becomes StepLength, attachFactor becomes LayerHeight, height becomes Spacing,
	/// and penetratingDepth becomes BaseDiameter.
	/// </summary>
	[MessagePackObject(false)]
	public class SupportStructure : SupportGeneratorBase
	{
		/// <summary>
		/// Reported to the base class and cast to int in GetSupportModel.
		/// </summary>
		protected override PrimitiveKind GetPrimitiveKind()
		{
			return PrimitiveKind.Support;
		}

		/// <summary>
		/// Packs the current settings into a SupportModel in the property order shown, with the
		/// primitive kind stored as its integer value.
		/// </summary>
		public override SupportModel GetSupportModel()
		{
			return new SupportModel(
				SupportId,
				(int)GetPrimitiveKind(),
				TipDiameter,
				BaseDiameter,
				Spacing,
				StepLength,
				LayerHeight,
				OverhangAngle,
				SubdivisionDepth,
				ModelIds,
				SupportRadius,
				false
			);
		}

		/// <summary>
		/// Restores a support from MessagePack data with its mesh and nodes as saved, so no
		/// geometry is recomputed here.
		/// </summary>
		[SerializationConstructor]
		public SupportStructure(List<Point3> points, List<TriangleIndices> triangleIndices, Guid id, List<SupportPart> controlPoints, float diameter, float penetratingDepth, float height, float attachDepth, float attachFactor, List<Guid> parts, float diameterPrint, int detail, float collarHeight, bool sideExpanded)
		{
			Points = points;
			TriangleIndices = triangleIndices;
			SupportId = id;
			Nodes = controlPoints;
			TipDiameter = diameter;
			BaseDiameter = penetratingDepth;
			Spacing = height;
			StepLength = attachDepth;
			LayerHeight = attachFactor;
			ModelIds = parts;
			OverhangAngle = diameterPrint;
			SubdivisionDepth = detail;
			// A collar height of zero or less falls back to attachDepth, the value just stored in
			// StepLength.
			SupportRadius = collarHeight > 0 ? collarHeight : attachDepth;
		}

		/// <summary>
		/// Builds a fresh support from a contact point and a direction vector, with a new Guid each
		/// time.
		/// </summary>
		internal SupportStructure(Vector3 point1, Vector3 point2, float diameter, float penetratingDepth, float height, float attachDepth, float attachFactor, List<Guid> parts, int detail, float collarHeight, PlatformSize platformsize)
		{
			SupportId = Guid.NewGuid();

			// The contact node's anchor is the negated second vector, and the ring orientation for
			// the tip in Generate and TryAttach is taken from it.
			Nodes = new List<SupportPart>
			{
				new SupportPart(PartKind.Contact, point1, -point2)
			};

			TipDiameter = diameter;
			BaseDiameter = penetratingDepth;
			Spacing = height;
			StepLength = attachDepth;
			LayerHeight = attachFactor;
			// -1 is the value stored whenever the settings are set from parameters rather than
			// from saved data (see CanPlaceSupport).
			OverhangAngle = -1f;
			SubdivisionDepth = detail;
			ModelIds = parts;
			SupportRadius = collarHeight;

			// Must run after LayerHeight is set, because the clamp uses it; the resulting collar
			// has no anchor.
			var upVector = ClampToBuildPlate(point1, point2, true, LayerHeight, platformsize);

			Nodes.Add(new SupportPart(PartKind.Collar, upVector, null));
		}

		/// <summary>
		/// Returns true when a Foot was added and the path is kept, false when the support is too
		/// long or the first clear path stays above the plate, and null when hits exist but are
		/// ignored or the foot lies within a third of StepLength.
		/// </summary>
		internal bool? TryAttach(List<Vector3> points, List<ModelData> constraints, bool ignoreZeroPointConstraint)
		{
			// Supports longer than 5 units are never attached by this path, and
			// GetMaxSupportHeight returns null for them as well.
			if (StepLength > 5f)
			{
				return false;
			}

			var firstPoint = Nodes.First(p => p.SupportType == PartKind.Contact);
			// Offset past the ball tip before ray hits count. For example, BaseDiameter 0.5,
			// TipDiameter 1 and Spacing 0.6 give 0.5 - 0.5 + 0.4 = 0.4. The result is clamped at
			// zero.
			var heightMod = Math.Max(BaseDiameter - TipDiameter / 2f + (Spacing + 0.2f) / 2f, 0f);

			var corners = new List<Vector3>();
			var cornerDetails = new List<Tuple<int, Vector3, Vector3, float>>();
			// The first candidate is always kept, and the rest must lie above the plate. For
			// example, [(0,0,3), (1,0,0), (2,0,1)] becomes [(0,0,3), (2,0,1)].
			points = points.Take(1)
				.Concat(points.Skip(1).Where(p => p.Z > 0.001f))
				.ToList();

			for (var i = 0; i < points.Count; i++)
			{
				var point = points[i];
				// The unit vector pointing from the candidate toward the contact.
				var dist = Vector3.Normalize(firstPoint.Point - point);

				// The ring centre is moved from the contact toward the candidate by TipDiameter/2
				// - BaseDiameter, which is the sphere centre used in Generate. Its radius is half
				// of Spacing plus a 0.2 margin.
				var circle = GeometryHelpers.CreateCircleVectors(firstPoint.Point - dist * (TipDiameter / 2f - BaseDiameter), (Spacing + 0.2f) / 2f, 16, firstPoint.Anchor);
				// The far ring uses half of LayerHeight plus the same 0.2 margin.
				var vector3List = GeometryHelpers.CreateCircleVectors(point, (LayerHeight + 0.2f) / 2f, 16, null);

				for (var j = 0; j < circle.Count; j++)
				{
					var v = circle[j];
					corners.Add(v);
					corners.Add(vector3List[j]);

					var offset = vector3List[j] - v;
					// Each ray keeps the index of its candidate, its start, its unit direction and
					// its length, so hits can be grouped per candidate later.
					cornerDetails.Add(new Tuple<int, Vector3, Vector3, float>(i, v, Vector3.Normalize(offset), offset.Length()));
				}

				// Adds diagonal rays from the odd near-ring vertices to the far-ring vertex eight
				// steps on, wrapping past 16. For example, j = 9 pairs with 17 - 16 = 1, and j =
				// 15 pairs with 7.
				for (var j = 1; j < circle.Count; j += 2)
				{
					var idx = j + 8;
					if (idx > 16)
					{
						idx -= 16;
					}

					var offset = vector3List[idx] - circle[j];
					cornerDetails.Add(new Tuple<int, Vector3, Vector3, float>(i, circle[j], Vector3.Normalize(offset), offset.Length()));
				}
			}

			// One hit list per remaining candidate, indexed the same way as points.
			var cornerConstraints = new List<Vector3>[points.Count].Select(_ => new List<Vector3>()).ToArray();

			// A box around every ray endpoint lets whole models and single facets be skipped
			// before any ray test.
			var triangleGenerator = new BoundingBox(corners);
			foreach (var constraint in constraints)
			{
				if (constraint.GetSettings().Intersects(triangleGenerator))
				{
					foreach (var triangle in constraint.GetFacets())
					{
						if (triangle.GetBounds().Intersects(triangleGenerator))
						{
							foreach (var cornerDetail in cornerDetails)
							{
								GeometryHelpers.CollectRayHits(triangle, cornerDetail.Item2, cornerDetail.Item3, heightMod, cornerDetail.Item4, cornerConstraints[cornerDetail.Item1]);
							}
						}
					}
				}
			}

			// The collar node is moved in place, so the change persists on the support even when
			// false is returned.
			var pointAtZeroConstraint = Nodes.First(p => p.SupportType == PartKind.Collar);
			for (int i = 0; i < points.Count; i++)
			{
				// Candidates are tried in order, and the first one with no hits decides the result
				// even if a later one would also be clear.
				if (!cornerConstraints[i].Any())
				{
					pointAtZeroConstraint.Point = points[i];
					if (pointAtZeroConstraint.Point.Z < 0.001f)
					{
						Nodes.Add(new SupportPart(PartKind.Foot, pointAtZeroConstraint.Point, VectorExtensions.UpVector()));

						return true;
					}
					return false;
				}
			}

			// Reached only when every candidate has hits. Only the hits of the first candidate are
			// used from here on.
			if (!ignoreZeroPointConstraint)
			{
				// The highest hit on the model becomes the foot.
				var constraint = cornerConstraints.First().Aggregate((x, y) => x.Z > y.Z ? x : y);
				var dir = Vector3.Normalize(pointAtZeroConstraint.Point - firstPoint.Point);
				var distance = Vector3.Distance(firstPoint.Point, constraint);

				// The collar keeps its direction from the contact but is moved to the same
				// distance from the contact as the hit.
				pointAtZeroConstraint.Point = firstPoint.Point + dir * distance;

				Nodes.Add(new SupportPart(PartKind.Foot, constraint, VectorExtensions.UpVector()));

				// For example, with StepLength 3 a foot 0.9 away (0.9 ≤ 1) yields null, while a
				// foot 1.5 away yields true.
				if (distance <= StepLength * 0.33333334f)
				{
					return null;
				}

				return true;
			}

			return null;
		}

		/// <summary>
		/// Returns false and changes nothing when all compared settings match within 0.001.
		/// Otherwise it stores the new settings and returns true.
		/// </summary>
		internal override bool CanPlaceSupport(float diameter, float penetratingDepth, float height, float attachDepth, float attachFactor, float collarHeight, int detail, float diameterPrint, bool sideExpanded, PlatformSize platformsize)
		{
			if (Math.Abs(diameter - TipDiameter) < 0.001f
				&& Math.Abs(penetratingDepth - BaseDiameter) < 0.001f
				&& Math.Abs(height - Spacing) < 0.001f
				&& Math.Abs(attachDepth - StepLength) < 0.001f
				&& Math.Abs(attachFactor - LayerHeight) < 0.001f
				&& detail == SubdivisionDepth && Math.Abs(collarHeight - SupportRadius) < 0.001f)
				return false;

			// The deltas are taken before the overwrite below, because they decide whether the
			// collar must move.
			var attachDepthDelta = Math.Abs(attachDepth - StepLength);
			var attachFactorDelta = Math.Abs(attachFactor - LayerHeight);

			TipDiameter = diameter;
			BaseDiameter = penetratingDepth;
			Spacing = height;
			StepLength = attachDepth;
			LayerHeight = attachFactor;
			OverhangAngle = -1f;
			SubdivisionDepth = detail;
			SupportRadius = collarHeight;

			// Only StepLength or LayerHeight changes move the collar. It is re-clamped along its
			// current direction from the contact.
			if (attachDepthDelta > 0.001f || attachFactorDelta > 0.001f)
			{
				var from = Nodes.First(p => p.SupportType == PartKind.Contact);
				var to = Nodes.First(p => p.SupportType == PartKind.Collar);
				var vector3 = Vector3.Normalize(to.Point - from.Point);
				to.Point = ClampToBuildPlate(from.Point, vector3, false, LayerHeight, platformsize);
			}

			// Junction and Foot nodes depend on the old geometry and are removed so a later pass
			// can place them again.
			Nodes.RemoveAll(p => p.SupportType == PartKind.Junction || p.SupportType == PartKind.Foot);

			return true;
		}

		/// <summary>
		/// First throws if no node has partId. Only a collar node is moved; any other id only
		/// triggers the recompute below.
		/// </summary>
		internal override void RegisterContact(Guid partId, Vector3 point)
		{
			var collarPoint = Nodes.First(p => p.Id == partId);

			if (collarPoint.SupportType == PartKind.Collar)
			{
				collarPoint.Point = point;
			}

			var sourcePoint = Nodes.First(p => p.SupportType == PartKind.Contact);
			var targetPoint = Nodes.First(p => p.SupportType == PartKind.Collar);
			// StepLength is set from the actual contact-to-collar distance, and this value feeds
			// the 5-unit limit in TryAttach and GetMaxSupportHeight.
			StepLength = Vector3.Distance(sourcePoint.Point, targetPoint.Point);
			Nodes.RemoveAll(p => p.SupportType == PartKind.Junction || p.SupportType == PartKind.Foot);
		}

		/// <summary>
		/// Tries the current collar position as the only candidate, with model hits allowed to
		/// place a foot, then passes on to the base TryAddSupport.
		/// </summary>
		internal override void ProcessLayers(List<ModelData> constraints, int platform)
		{
			TryAttach(new List<Vector3>() { Nodes.First(p => p.SupportType == PartKind.Collar).Point }, constraints, false);
			TryAddSupport(constraints, false, platform);
		}

		/// <summary>
		/// Null when StepLength is over 5, the same limit at which TryAttach gives up.
		/// </summary>
		protected override float? GetMaxSupportHeight()
		{
			if (StepLength <= 5f)
			{
				return LayerHeight * SupportManager.InvSqrt2;
			}
			return null;
		}

		/// <summary>
		/// Vertex layout must match BuildPartAddressMap: a sphere of 258 vertices when TipDiameter is
		/// nonzero, then rings of 17 points each, with the centre first and 16 around it.
		/// IsPointSupported reads vertices by those offsets.
		/// </summary>
		internal override void Generate()
		{
			Points = new List<Point3>();
			TriangleIndices = new List<TriangleIndices>();

			var index = 0;

			var sourcePoint = Nodes.First(p => p.SupportType == PartKind.Contact);
			var collarPoint = Nodes.First(p => p.SupportType == PartKind.Collar);
			var targetPoint = Nodes.FirstOrDefault(p => p.SupportType == PartKind.Junction);
			var additionalCollarPoints = Nodes.Where(p => p.SupportType == PartKind.Foot).ToList();

			if (targetPoint != null)
			{
				// This is the unit vector from the collar to the contact. The sphere centre is
				// moved back along it from the contact by TipDiameter/2 - BaseDiameter.
				var normalizedVector = Vector3.Normalize(sourcePoint.Point - collarPoint.Point);
				var startPoint = sourcePoint.Point - normalizedVector * (TipDiameter / 2f - BaseDiameter);

				if (Math.Abs(TipDiameter) > 0.001f)
				{
					var pointsAndIndices = GeometryHelpers.CreateSphereMesh(startPoint, TipDiameter / 2f, 16, 16);
					Points = pointsAndIndices.Item1;
					TriangleIndices = pointsAndIndices.Item2;

					index = pointsAndIndices.Item1.Count;
				}

				var mainPoints = GeometryHelpers.CreateCirclePoints(startPoint, Spacing / 2f, 16, sourcePoint.Anchor);
				var backPoints = GeometryHelpers.CreateCirclePoints(collarPoint.Point, LayerHeight / 2f, 16, null);
				var frontPoints = GeometryHelpers.CreateCirclePoints(targetPoint.Point, LayerHeight / 2f, 16, null);
				var collarPoints = BuildConePoints(collarPoint.Point, LayerHeight, normalizedVector, backPoints);

				Points.AddRange(mainPoints.Concat(collarPoints).Concat(backPoints).Concat(frontPoints));

				// Fan cap on the tip ring: vertex index is the centre, and ring vertices run from
				// index+1 to index+16, with i = 15 wrapping back to index+1.
				for (int i = 0; i < 16; i++)
				{
					TriangleIndices.Add(new TriangleIndices(
						index,
						index + i + 1,
						index + (i == 15 ? 1 : i + 2)
					));
				}

				// Each band joins ring vertices i+1 and i+2 of one ring to the same vertices of
				// the next ring, which starts one ring count later, using two triangles per step.
				for (int i = 0; i < 16; i++)
				{
					TriangleIndices.Add(new TriangleIndices(
						index + i + 1 + mainPoints.Count,
						index + (i == 15 ? 1 : i + 2),
						index + i + 1));

					TriangleIndices.Add(new TriangleIndices(
						index + (i == 15 ? 1 : i + 2),
						index + i + 1 + mainPoints.Count,
						index + (i == 15 ? 1 : i + 2) + mainPoints.Count));
				}

				index += mainPoints.Count;

				for (int i = 0; i < 16; i++)
				{
					TriangleIndices.Add(new TriangleIndices(
						index + i + 1 + collarPoints.Count,
						index + (i == 15 ? 1 : i + 2),
						index + i + 1));

					TriangleIndices.Add(new TriangleIndices(
						index + (i == 15 ? 1 : i + 2),
						index + i + 1 + collarPoints.Count,
						index + (i == 15 ? 1 : i + 2) + collarPoints.Count));
				}

				index += collarPoints.Count;

				for (int i = 0; i < 16; i++)
				{
					TriangleIndices.Add(new TriangleIndices(
						index + i + 1 + backPoints.Count,
						index + (i == 15 ? 1 : i + 2),
						index + i + 1));

					TriangleIndices.Add(new TriangleIndices(
						index + (i == 15 ? 1 : i + 2),
						index + i + 1 + backPoints.Count,
						index + (i == 15 ? 1 : i + 2) + backPoints.Count));
				}

				index += backPoints.Count;
				// collarStart marks the first vertex of the junction ring, which each foot branch
				// below joins to.
				var collarStart = index;

				foreach (var point in additionalCollarPoints)
				{
					// This is the unit vector from the foot to the junction. The foot's sphere
					// centre lies along it, TipDiameter/2 - BaseDiameter away from the foot.
					var normalizedVector2 = Vector3.Normalize(targetPoint.Point - point.Point);
					var startPoint2 = point.Point + normalizedVector2 * (TipDiameter / 2f - BaseDiameter);

					var mainPoints2 = GeometryHelpers.CreateCirclePoints(targetPoint.Point, LayerHeight / 2f, 16, normalizedVector2);
					var backPoints2 = GeometryHelpers.CreateCirclePoints(startPoint2, Spacing / 2f, 16, point.Anchor);

					// Finds the highest vertex of the branch's top ring, centre included, and
					// shifts the whole ring so that vertex sits on the matching junction-ring
					// vertex.
					var firstTargetPointIndex = 0;
					for (int i = 1; i < mainPoints2.Count; i++)
					{
						if (mainPoints2[i].Z > mainPoints2[firstTargetPointIndex].Z)
						{
							firstTargetPointIndex = i;
						}
					}

					var offset = frontPoints[firstTargetPointIndex] - mainPoints2[firstTargetPointIndex];
					for (int i = 0; i < mainPoints2.Count; i++)
					{
						mainPoints2[i] = mainPoints2[i] + offset;
					}

					// Foot-side vertices below the plate are clamped so the mesh does not pass
					// through it.
					ClampNegativeZ(backPoints2);
					Points.AddRange(mainPoints2.Concat(backPoints2));

					for (var i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + i + 1 + mainPoints2.Count,
							collarStart + (i == 15 ? 1 : i + 2),
							collarStart + i + 1));

						TriangleIndices.Add(new TriangleIndices(
							collarStart + (i == 15 ? 1 : i + 2),
							index + i + 1 + mainPoints2.Count,
							index + (i == 15 ? 1 : i + 2) + mainPoints2.Count));
					}

					// Each step moves index by one ring, so the next band starts on the branch's
					// top ring and the cap below lands on the foot ring.
					index += frontPoints.Count;

					for (var i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + i + 1 + backPoints2.Count,
							index + (i == 15 ? 1 : i + 2),
							index + i + 1));

						TriangleIndices.Add(new TriangleIndices(
							index + (i == 15 ? 1 : i + 2),
							index + i + 1 + backPoints2.Count,
							index + (i == 15 ? 1 : i + 2) + backPoints2.Count));
					}

					index += mainPoints2.Count;

					// Caps the foot ring with a fan whose winding is reversed compared with the
					// tip cap.
					for (var i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + (i == 15 ? 1 : i + 2),
							index + i + 1,
							index
						));
					}

					if (Math.Abs(TipDiameter) > 0.001f)
					{
						var pointsAndIndices2 = GeometryHelpers.CreateSphereMesh(startPoint2, TipDiameter / 2f, 16, 16);
						ClampNegativeZ(pointsAndIndices2.Item1);
						Points.AddRange(pointsAndIndices2.Item1);

						// The sphere mesh has its own local indices, so they are shifted to where
						// its vertices were appended, just after the foot ring.
						foreach (var indices in pointsAndIndices2.Item2)
						{
							indices.V1 += index + backPoints2.Count;
							indices.V2 += index + backPoints2.Count;
							indices.V3 += index + backPoints2.Count;
						}
						TriangleIndices.AddRange(pointsAndIndices2.Item2);

						index += pointsAndIndices2.Item1.Count;
					}
				}

				// Without feet, the junction ring is left open, so it gets a fan cap of its own.
				if (!additionalCollarPoints.Any())
				{
					for (var i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + (i == 15 ? 1 : i + 2),
							index + i + 1,
							index));
					}
				}
			}
			else
			{
				// Without a junction, a mesh is built only for exactly one foot; any other count
				// leaves Points and TriangleIndices empty.
				if (additionalCollarPoints.Count == 1)
				{
					var additionalCollarPoint = additionalCollarPoints.Single();

					var normalizedVector = Vector3.Normalize(sourcePoint.Point - additionalCollarPoint.Point);
					// Both rings are pushed BaseDiameter past their nodes along the pillar axis,
					// one beyond the contact and one beyond the foot.
					var mainPointDistance = sourcePoint.Point + normalizedVector * BaseDiameter;
					var collarPointDistance = additionalCollarPoint.Point - normalizedVector * BaseDiameter;

					var collarHeight = Spacing / 2f;
					// A foot on the plate keeps its ring at the foot itself and uses the narrower
					// LayerHeight/2 radius.
					if (additionalCollarPoint.Point.Z < 0.001f)
					{
						collarPointDistance = additionalCollarPoint.Point;
						collarHeight = LayerHeight / 2f;
					}

					var mainPoints = GeometryHelpers.CreateCirclePoints(mainPointDistance, Spacing / 2f, 16, sourcePoint.Anchor);
					var collarPoints = GeometryHelpers.CreateCirclePoints(collarPointDistance, collarHeight, 16, additionalCollarPoint.Anchor);

					ClampNegativeZ(collarPoints);
					Points.AddRange(mainPoints.Concat(collarPoints));

					for (int i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index,
							index + i + 1,
							index + (i == 15 ? 1 : i + 2)
						));
					}

					for (int i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + i + 1 + mainPoints.Count,
							index + (i == 15 ? 1 : i + 2),
							index + i + 1));
						TriangleIndices.Add(new TriangleIndices(
							index + (i == 15 ? 1 : i + 2),
							index + i + 1 + mainPoints.Count,
							index + (i == 15 ? 1 : i + 2) + mainPoints.Count));
					}

					index += mainPoints.Count;

					for (int i = 0; i < 16; i++)
					{
						TriangleIndices.Add(new TriangleIndices(
							index + (i == 15 ? 1 : i + 2),
							index + i + 1,
							index
						));
					}
				}
			}
		}

		/// <summary>
		/// Returns false when there is no junction. Otherwise it tests the upper two pillar
		/// segments against the models using the vertices of the last Generate.
		/// </summary>
		internal override bool IsPointSupported(List<ModelData> constraints, Guid partId)
		{
			var point = Nodes.FirstOrDefault(p => p.SupportType == PartKind.Junction);
			if (point == null)
			{
				return false;
			}

			var partAddressDict = BuildPartAddressMap();
			var source = Nodes.First(p => p.SupportType == PartKind.Collar);
			// With the sphere present the offsets are: tip ring 258, cone ring 275, collar ring
			// 292. So adress = 292, adress - 34 = 258, and adress - 17 = 275.
			var adress = partAddressDict[source.Id];
			var points = new List<Tuple<Vector3, Vector3>>();

			for (int i = 0; i < 17; i++)
			{
				// Pairs vertex i of the tip ring with vertex i of the cone ring for all 17
				// vertices, centre included.
				points.Add(new Tuple<Vector3, Vector3>(
					VectorExtensions.ToVector3(Points[i + adress - 32 - 2]),
					VectorExtensions.ToVector3(Points[i + adress - 16 - 1])
				));
			}

			// Same tip offset as in TryAttach but without the 0.2 margin, so hits inside the
			// buried part of the tip are not counted.
			var heightMod = Math.Max(BaseDiameter - TipDiameter / 2f + Spacing / 2f, 0f);
			if (HasCollision(constraints, points, heightMod))
			{
				return true;
			}

			// Second segment: from the cone ring down to the collar ring, with no offset.
			points = new List<Tuple<Vector3, Vector3>>();
			for (int i = 0; i < 17; i++)
			{
				points.Add(new Tuple<Vector3, Vector3>(
					VectorExtensions.ToVector3(Points[i + adress - 16 - 1]),
					VectorExtensions.ToVector3(Points[i + adress])
				));
			}

			if (HasCollision(constraints, points, 0f))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Maps each node id to the first index of its ring in Points, in the same order Generate
		/// appends vertices. Fresh Guids only reserve space for blocks that have no node, such as
		/// spheres and the cone ring.
		/// </summary>
		private Dictionary<Guid, int> BuildPartAddressMap()
		{
			var partAddressDict = new Dictionary<Guid, int>();
			var startPoint = Nodes.First(p => p.SupportType == PartKind.Contact);
			var collarPoint = Nodes.First(p => p.SupportType == PartKind.Collar);
			var targetPoint = Nodes.FirstOrDefault(p => p.SupportType == PartKind.Junction);
			var additionalCollarPoints = Nodes.Where(p => p.SupportType == PartKind.Foot).ToList();

			var offset = 0;
			if (targetPoint != null)
			{
				if (Math.Abs(TipDiameter) > 0.001f)
				{
					// A sphere is taken to have 258 vertices, and a ring 17, the centre plus 16.
					partAddressDict.Add(Guid.NewGuid(), offset);
					offset = offset + 258;
				}

				partAddressDict.Add(startPoint.Id, offset);
				offset = offset + 17;

				partAddressDict.Add(Guid.NewGuid(), offset);
				offset = offset + 17;

				partAddressDict.Add(collarPoint.Id, offset);
				offset = offset + 17;

				partAddressDict.Add(targetPoint.Id, offset);
				offset = offset + 17;

				foreach (var point in additionalCollarPoints)
				{
					partAddressDict.Add(Guid.NewGuid(), offset);
					offset = offset + 17;

					partAddressDict.Add(point.Id, offset);
					offset = offset + 17;

					if (Math.Abs(TipDiameter) > 0.001f)
					{
						partAddressDict.Add(Guid.NewGuid(), offset);
						offset = offset + 258;
					}
				}
			}
			else
			{
				// In the branch without a junction, the contact and collar share the tip ring at
				// 0, and the foot ring starts at 17.
				partAddressDict.Add(startPoint.Id, offset);
				partAddressDict.Add(collarPoint.Id, offset);
				offset = offset + 17;

				partAddressDict.Add(additionalCollarPoints[0].Id, offset);
			}

			return partAddressDict;
		}

		/// <summary>
		/// Shows the contact point, the contact's anchor vector and the collar point.
		/// </summary>
		public override string ToString()
		{
			var point1 = Nodes.First(p => p.SupportType == PartKind.Contact);
			var point2 = Nodes.First(p => p.SupportType == PartKind.Collar);
			return $"Support from {point1.Point} to {point1.Anchor} collar at {point2.Point}";
		}
	}
}
