/*
 * Builds and stores the geometry of one support, and holds the routines that derived support kinds
 * share to build it. The support's shape lives in the ordered Nodes list: a Head at the top,
 * Joints below it, and Feet where legs end on a model. TryAddSupport casts a ring of rays down
 * from the Head. With no model below, it drops a Joint to plate height; otherwise it adds a Joint
 * under the hit or hands off to AddBranches, which probes 13 directions and lets CollectBranchSets
 * choose evenly spaced legs. HasCollision tests segments against model facets in parallel, and the
 * remaining helpers clamp points to the platform and to plate height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using MeshGeometry;
using MessagePack;
using ParallelLinqExtensions;
using Printing.Primitives;
using Slicing.Model;
using SupportGeneration;
using SupportModels;
using VectorMath;
using Melvidor.Data;
using Melvidor.Data.Structs;
using Melvidor.Support;

namespace ResinSupportGeneration
{
	/// <summary>
	/// Union tags 0 and 1 let MessagePack write a reference of this abstract type as either derived
	/// class. The tag numbers are part of the stored format.
	/// </summary>
	[Union(0, typeof(PillarSupports.SupportStructure))]
	[MessagePackObject(false)]
	[Union(1, typeof(TreeSupports.TreeSupport))]
	public abstract class SupportGeneratorBase : SupportAccess.ISupportProvider
	{
		/// <summary>
		/// Ray hit recorded during AddBranches: the hit point, the distance along the ray, and the
		/// facet struck, whose Normal becomes the leg's foot normal and feeds its score.
		/// </summary>
		internal class SupportCandidate
		{
			private readonly Vector3 position;

			private readonly float distance;

			private readonly FacetModel.Facet triangle;

			internal Vector3 GetPosition()
			{
				return position;
			}

			internal float GetDistance()
			{
				return distance;
			}

			internal FacetModel.Facet GetTriangle()
			{
				return triangle;
			}

			internal SupportCandidate(Vector3 position, float distance, FacetModel.Facet triangle)
			{
				this.position = position;
				this.distance = distance;
				this.triangle = triangle;
			}

			public override string ToString()
			{
				return $"{"Orientation"}: {GetPosition()}, {"Length"}: {GetDistance()}";
			}
		}

		/// <summary>
		/// Integer keys 0 to 13 fix each member's slot in the serialized form. Members marked
		/// IgnoreMember, such as NeedsRecalculation and the model views, are not written.
		/// </summary>
		[Key(0)]
		public List<Point3> Points;

		[Key(1)]
		public List<TriangleIndices> TriangleIndices;

		private Guid supportId;

		private List<SupportPart> nodes;

		private float tipDiameter;

		private float baseDiameter;

		private float spacing;

		private float stepLength;

		private float layerHeight;

		private List<Guid> modelIds;

		private float overhangAngle;

		private int subdivisionDepth;

		private float supportRadius;

		private bool isRaftEnabled;

		private bool needsRecalculation;

		[Key(2)]
		public Guid SupportId
		{
			get
			{
				return supportId;
			}
			internal set
			{
				supportId = value;
			}
		}

		[Key(3)]
		public List<SupportPart> Nodes
		{
			get
			{
				return nodes;
			}
			internal set
			{
				nodes = value;
			}
		}

		[Key(4)]
		public float TipDiameter
		{
			get
			{
				return tipDiameter;
			}
			protected set
			{
				tipDiameter = value;
			}
		}

		[Key(5)]
		public float BaseDiameter
		{
			get
			{
				return baseDiameter;
			}
			protected set
			{
				baseDiameter = value;
			}
		}

		[Key(6)]
		public float Spacing
		{
			get
			{
				return spacing;
			}
			protected set
			{
				spacing = value;
			}
		}

		[Key(7)]
		public float StepLength
		{
			get
			{
				return stepLength;
			}
			protected set
			{
				stepLength = value;
			}
		}

		[Key(8)]
		public float LayerHeight
		{
			get
			{
				return layerHeight;
			}
			protected set
			{
				layerHeight = value;
			}
		}

		[Key(9)]
		public List<Guid> ModelIds
		{
			get
			{
				return modelIds;
			}
			protected set
			{
				modelIds = value;
			}
		}

		[Key(10)]
		public float OverhangAngle
		{
			get
			{
				return overhangAngle;
			}
			protected set
			{
				overhangAngle = value;
			}
		}

		[Key(11)]
		public int SubdivisionDepth
		{
			get
			{
				return subdivisionDepth;
			}
			protected set
			{
				subdivisionDepth = value;
			}
		}

		[Key(12)]
		public float SupportRadius
		{
			get
			{
				return supportRadius;
			}
			protected set
			{
				supportRadius = value;
			}
		}

		[Key(13)]
		public bool IsRaftEnabled
		{
			get
			{
				return isRaftEnabled;
			}
			protected set
			{
				isRaftEnabled = value;
			}
		}

		/// <summary>
		/// Returns the same list instance as Points rather than a copy, so edits made through it
		/// change the stored geometry.
		/// </summary>
		[IgnoreMember]
		public List<Point3> ModelPoints => Points;

		[IgnoreMember]
		public List<TriangleIndices> ModelTriangleIndices => TriangleIndices;

		/// <summary>
		/// Returns the stored lists themselves, the same as ModelPoints and ModelTriangleIndices.
		/// </summary>
		public List<Point3> PointsView() => Points;

		public List<TriangleIndices> TrianglesView() => TriangleIndices;

		[IgnoreMember]
		public bool NeedsRecalculation
		{
			get
			{
				return needsRecalculation;
			}
			set
			{
				needsRecalculation = value;
			}
		}

		protected abstract PrimitiveKind GetPrimitiveKind();

		public abstract SupportModel GetSupportModel();

		internal abstract bool CanPlaceSupport(float positionX, float positionY, float positionZ, float normalX, float normalY, float normalZ, int depth, float tolerance, bool raft, PlatformSize platformSize);

		internal abstract void RegisterContact(Guid modelId, Vector3 point);

		internal abstract void ProcessLayers(List<ModelData> models, int layerCount);

		protected abstract float? GetMaxSupportHeight();

		internal abstract void Generate();

		internal abstract bool IsPointSupported(List<ModelData> models, Guid modelId);

		/// <summary>
		/// Moves one StepLength from origin along direction, keeps the result at least diameter/2
		/// inside the platform in X and Y, and never lets it go below Z = 0.
		/// </summary>
		internal Vector3 ClampToBuildPlate(Vector3 origin, Vector3 direction, bool limitAngle, float diameter, PlatformSize platformSize)
		{
			// A direction whose Z is above the threshold is replaced by its horizontal heading
			// tilted down so that Z equals -1 before normalizing, which gives a 45 degree descent.
			if (limitAngle && (double)direction.Z > SupportManager.NegSqrt2Over2)
			{
				direction = Vector3.Normalize(new Vector3(direction.X, direction.Y, 0f));
				direction = Vector3.Normalize(new Vector3(direction.X, direction.Y, -1f));
			}
			Vector3 vector = origin + direction * StepLength;
			if (vector.X < (double)diameter / 2.0)
			{
				vector = new Vector3(diameter / 2f, vector.Y, vector.Z);
			}
			else if (vector.X > platformSize.X - (double)diameter / 2.0)
			{
				vector = new Vector3((float)platformSize.X - diameter / 2f, vector.Y, vector.Z);
			}
			if (vector.Y < (double)diameter / 2.0)
			{
				vector = new Vector3(vector.X, diameter / 2f, vector.Z);
			}
			else if (vector.Y > platformSize.Y - (double)diameter / 2.0)
			{
				vector = new Vector3(vector.X, (float)platformSize.Y - diameter / 2f, vector.Z);
			}
			// Slides back along the line from origin so the point lands exactly on Z = 0. Example:
			// origin (10,10,1), direction (0,0,-1), StepLength 2 gives (10,10,-1); step (0,0,-2)
			// gives ratio 0.5 and the result (10,10,0).
			if (vector.Z < 0f)
			{
				Vector3 step = Vector3.Normalize(vector - origin) * StepLength;
				float ratio = vector.Z / step.Z;
				vector = new Vector3(vector.X - ratio * step.X, vector.Y - ratio * step.Y, 0f);
			}
			return vector;
		}

		/// <summary>
		/// Makes a 16 point circle around center, then shifts it so that its lowest point coincides
		/// with the point at the same index in reference. reference must therefore hold at least 16
		/// points.
		/// </summary>
		protected List<Point3> BuildConePoints(Vector3 center, float diameter, Vector3 normal, List<Point3> reference)
		{
			List<Point3> list = GeometryHelpers.CreateCirclePoints(center, diameter / 2f, 16, normal);
			int lowestIndex = 0;
			for (int i = 1; i < list.Count; i++)
			{
				if (list[i].Z < list[lowestIndex].Z)
				{
					lowestIndex = i;
				}
			}
			Point3 offset = reference[lowestIndex] - list[lowestIndex];
			for (int j = 0; j < list.Count; j++)
			{
				list[j] += offset;
			}
			return list;
		}

		/// <summary>
		/// Vector3 counterpart of BuildConePoints, with the same alignment by the lowest point.
		/// </summary>
		protected List<Vector3> BuildConeVectors(Vector3 center, float diameter, Vector3 normal, List<Vector3> reference)
		{
			List<Vector3> list = GeometryHelpers.CreateCircleVectors(center, diameter / 2f, 16, normal);
			int lowestIndex = 0;
			for (int i = 1; i < list.Count; i++)
			{
				if (list[i].Z < list[lowestIndex].Z)
				{
					lowestIndex = i;
				}
			}
			Vector3 offset = reference[lowestIndex] - list[lowestIndex];
			for (int j = 0; j < list.Count; j++)
			{
				list[j] += offset;
			}
			return list;
		}

		/// <summary>
		/// Drops a Joint straight under the first Head to Z = 0. Throws if Nodes has no Head.
		/// </summary>
		internal void AddBaseNode()
		{
			Vector3 point = Nodes.First((SupportPart p) => p.SupportType == PartKind.Head).Point;
			Nodes.Add(new SupportPart(PartKind.Joint, new Vector3(point.X, point.Y, 0f)));
		}

		/// <summary>
		/// Returns true only when checkOnly is set and model geometry lies below the Head. In every
		/// other case it returns false after appending nodes.
		/// </summary>
		internal bool TryAddSupport(List<ModelData> models, bool checkOnly, int branchCount)
		{
			// A support that already has a Foot is left unchanged.
			if (Nodes.Any((SupportPart p) => p.SupportType == PartKind.Foot))
			{
				return false;
			}
			SupportPart topPart = Nodes.First((SupportPart p) => p.SupportType == PartKind.Head);
			List<Vector3> list = new List<Vector3>();
			// A 16 point ring of diameter LayerHeight + 0.2 around the Head. Each point casts a
			// ray downward, and hits on facets under the ring's bounds are collected.
			List<Vector3> circle = GeometryHelpers.CreateCircleVectors(topPart.Point, (LayerHeight + 0.2f) / 2f, 16);
			VectorBounds.BoundingBox bounds = new VectorBounds.BoundingBox(circle);
			foreach (ModelData item in models)
			{
				if (!item.GetSettings().OverlapsBelow(bounds))
				{
					continue;
				}
				foreach (FacetModel.Facet modelTriangle in item.GetFacets())
				{
					if (modelTriangle.GetBounds().OverlapsBelow(bounds))
					{
						GeometryHelpers.CollectRayPointHits(modelTriangle, circle, VectorExtensions.DownVector(), list);
					}
				}
			}
			if (list.Any())
			{
				if (!checkOnly)
				{
					// Keeps the highest hit, the surface nearest below the Head. On equal Z the
					// later one wins.
					Vector3 vector = list.Aggregate((Vector3 x, Vector3 y) => (!(x.Z > y.Z)) ? y : x);
					if (branchCount <= 0)
					{
						// Ends the column in a Joint one LayerHeight under the highest hit.
						Nodes.Add(new SupportPart(PartKind.Joint, new Vector3(topPart.Point.X, topPart.Point.Y, vector.Z - LayerHeight)));
					}
					else
					{
						AddBranches(branchCount, vector, topPart, models);
					}
				}
				else
				{
					return true;
				}
			}
			else
			{
				// Nothing below, so the column runs to the plate. This Joint is added even when
				// checkOnly is set.
				Nodes.Add(new SupportPart(PartKind.Joint, new Vector3(topPart.Point.X, topPart.Point.Y, 0f)));
			}
			return false;
		}

		/// <summary>
		/// Places a Joint above the hit, then either ends in a single Foot or spreads several feet
		/// onto nearby model surfaces.
		/// </summary>
		private void AddBranches(int branchCount, Vector3 hitPoint, SupportPart topPart, List<ModelData> models)
		{
			// The Joint sits SupportRadius times the SqrtThreeOver2 factor above the hit, but
			// never higher than the Head.
			Vector3 vector = new Vector3(topPart.Point.X, topPart.Point.Y, hitPoint.Z + SupportRadius * SupportManager.SqrtThreeOver2);
			if (vector.Z > topPart.Point.Z)
			{
				vector.Z = topPart.Point.Z;
			}
			float? maxHeight = GetMaxSupportHeight();
			// If the column height is within GetMaxSupportHeight, a single upward-facing Foot at
			// the hit is enough, and no Joint is added.
			if (maxHeight.HasValue && vector.Z - hitPoint.Z <= maxHeight.Value)
			{
				Nodes.Add(new SupportPart(PartKind.Foot, hitPoint, VectorExtensions.UpVector()));
				return;
			}
			List<Tuple<Vector3, List<SupportCandidate>>> directions = new List<Tuple<Vector3, List<SupportCandidate>>>(12);
			// Twelve headings 30 degrees apart, each given the same downward Z component before
			// normalizing, plus straight down as a 13th entry at index 12. CollectBranchSets
			// relies on this index order.
			double angleStep = Math.PI / 6.0;
			for (int i = 0; i < 12; i++)
			{
				Vector3 item = Vector3.Normalize(new Vector3((float)Math.Cos(i * angleStep), (float)Math.Sin(i * angleStep), SupportManager.NegSqrt3));
				directions.Add(new Tuple<Vector3, List<SupportCandidate>>(item, new List<SupportCandidate>()));
			}
			directions.Add(new Tuple<Vector3, List<SupportCandidate>>(VectorExtensions.DownVector(), new List<SupportCandidate>()));
			// The box reaches 1.5 × SupportRadius around the Joint in X and Y, but only downward
			// in Z, so facets above the Joint are ignored.
			VectorBounds.BoundingBox bounds = new VectorBounds.BoundingBox(vector - new Vector3(SupportRadius * 1.5f, SupportRadius * 1.5f, SupportRadius * 1.5f), vector + new Vector3(SupportRadius * 1.5f, SupportRadius * 1.5f, 0f));
			foreach (ModelData model in models)
			{
				if (!model.GetSettings().Intersects(bounds))
				{
					continue;
				}
				foreach (FacetModel.Facet facet in model.GetFacets())
				{
					if (facet.GetBounds().Intersects(bounds))
					{
						GeometryHelpers.RecordRayHits(facet, vector, directions, SupportRadius * 1.5f);
					}
				}
			}
			foreach (Tuple<Vector3, List<SupportCandidate>> directionHits in directions)
			{
				if (directionHits.Item2.Any())
				{
					// Each direction keeps only its nearest hit, and drops it when it lies within
					// half a SupportRadius of the Joint. A direction's list is therefore left with
					// zero or one candidate.
					SupportCandidate candidate = directionHits.Item2.Aggregate((SupportCandidate x, SupportCandidate y) => (!(x.GetDistance() < y.GetDistance())) ? y : x);
					directionHits.Item2.Clear();
					if ((double)candidate.GetDistance() > (double)SupportRadius * 0.5)
					{
						directionHits.Item2.Add(candidate);
					}
				}
			}
			List<Tuple<List<Tuple<Vector3, Vector3>>, float>> branchSets = new List<Tuple<List<Tuple<Vector3, Vector3>>, float>>();
			// Tries the requested leg count first, then fewer, until some set with a hit on every
			// leg exists.
			while (!branchSets.Any() && branchCount > 0)
			{
				CollectBranchSets(branchCount, directions, branchSets);
				branchCount--;
			}
			if (branchSets.Any())
			{
				Nodes.Add(new SupportPart(PartKind.Joint, vector));
				// Of all complete sets, the one with the lowest score supplies the feet, each foot
				// taking its facet's normal.
				foreach (Tuple<Vector3, Vector3> leg in branchSets.Aggregate((Tuple<List<Tuple<Vector3, Vector3>>, float> x, Tuple<List<Tuple<Vector3, Vector3>>, float> y) => (!(x.Item2 < y.Item2)) ? y : x).Item1)
				{
					Nodes.Add(new SupportPart(PartKind.Foot, leg.Item1, leg.Item2));
				}
			}
			else
			{
				// No usable set, so the Joint stands directly over a single upward-facing Foot at
				// the original hit.
				Nodes.Add(new SupportPart(PartKind.Joint, vector));
				Nodes.Add(new SupportPart(PartKind.Foot, hitPoint, VectorExtensions.UpVector()));
			}
		}

		/// <summary>
		/// Splits the 13 directions into evenly spaced sets. groupCount = 13 / branchCount. For
		/// example, branchCount 3 gives groupCount 4, and set 0 uses indices 0, 4 and 8 (0°, 120°,
		/// 240°). If branchCount exceeds 13, no sets are produced.
		/// </summary>
		private void CollectBranchSets(int branchCount, List<Tuple<Vector3, List<SupportCandidate>>> directions, List<Tuple<List<Tuple<Vector3, Vector3>>, float>> results)
		{
			int groupCount = directions.Count / branchCount;
			for (int i = 0; i < groupCount; i++)
			{
				List<Tuple<Vector3, Vector3>> list = new List<Tuple<Vector3, Vector3>>(branchCount);
				float score = 0f;
				for (int j = 0; j < branchCount; j++)
				{
					List<SupportCandidate> item = directions[i + j * groupCount].Item2;
					if (item.Any())
					{
						// With at most one candidate per list this simply takes that candidate.
						// Otherwise the highest one would be chosen.
						SupportCandidate candidate = item.Aggregate((SupportCandidate x, SupportCandidate y) => (!(x.GetPosition().Z > y.GetPosition().Z)) ? y : x);
						list.Add(new Tuple<Vector3, Vector3>(candidate.GetPosition(), candidate.GetTriangle().Normal));
						// The score adds the length of facet normal plus ray direction. A surface
						// facing straight back along the ray scores 0; for example, an up normal
						// hit by the down ray gives (0,0,1) + (0,0,-1). Lower totals favour
						// surfaces facing the Joint.
						score += (candidate.GetTriangle().Normal + directions[i + j * groupCount].Item1).Length();
					}
				}
				// Only sets with a hit for every leg are kept.
				if (list.Count == branchCount)
				{
					results.Add(new Tuple<List<Tuple<Vector3, Vector3>>, float>(list, score));
				}
			}
		}

		/// <summary>
		/// Raises points below the plate to Z = 0. Point3 is modified through the loop variable, so
		/// it is a reference type and the caller's points change directly.
		/// </summary>
		protected void ClampNegativeZ(List<Point3> points)
		{
			foreach (Point3 item in points)
			{
				if (item.Z < 0.0)
				{
					item.Z = 0.0;
				}
			}
		}

		/// <summary>
		/// Returns true as soon as any segment, or any cross segment added below, meets a facet of
		/// a model whose bounds overlap the segments' endpoint box.
		/// </summary>
		internal bool HasCollision(List<ModelData> models, List<Tuple<Vector3, Vector3>> segments, float minCollisionLength = 0f)
		{
			List<Vector3> endpoints = new List<Vector3>();
			List<Tuple<Vector3, Vector3, float>> partsData = new List<Tuple<Vector3, Vector3, float>>();
			foreach (Tuple<Vector3, Vector3> segment in segments)
			{
				endpoints.Add(segment.Item1);
				endpoints.Add(segment.Item2);
				Vector3 segmentVector = segment.Item2 - segment.Item1;
				// Each segment is stored as start, unit direction and length for the facet
				// intersection test.
				partsData.Add(new Tuple<Vector3, Vector3, float>(segment.Item1, Vector3.Normalize(segmentVector), segmentVector.Length()));
			}
			// Adds diagonals from each odd segment's start to the end of the segment about halfway
			// around the list. With 5 segments, segment 1 pairs with 3, and 3 wraps to 5 − 4 = 1.
			for (int i = 1; i < segments.Count; i += 2)
			{
				int oppositeIndex = i + (segments.Count - 1) / 2;
				if (oppositeIndex > segments.Count - 1)
				{
					oppositeIndex -= segments.Count - 1;
				}
				Vector3 crossVector = segments[oppositeIndex].Item2 - segments[i].Item1;
				partsData.Add(new Tuple<Vector3, Vector3, float>(segments[i].Item1, Vector3.Normalize(crossVector), crossVector.Length()));
			}
			// The box spans every endpoint, so it also contains the diagonals, which join
			// endpoints.
			VectorBounds.BoundingBox supportBoundingBox = new VectorBounds.BoundingBox(endpoints);
			foreach (ModelData item in models)
			{
				if (!item.GetSettings().Intersects(supportBoundingBox))
				{
					continue;
				}
				ParallelOptions options = ParallelQueryExtensions.CreateParallelOptions();
				bool isCollision = false;
				// Facets are tested in parallel. Any thread that finds a hit sets the shared flag
				// and stops the loop, and threads that have not yet checked a part skip it once
				// the flag is set.
				Parallel.ForEach(item.GetFacets(), options, delegate(FacetModel.Facet modelTriangle, ParallelLoopState state)
				{
					if (modelTriangle.GetBounds().Intersects(supportBoundingBox))
					{
						foreach (Tuple<Vector3, Vector3, float> part in partsData)
						{
							if (!isCollision && GeometryHelpers.IntersectsFacet(modelTriangle, part.Item1, part.Item2, minCollisionLength, part.Item3))
							{
								isCollision = true;
								state.Stop();
								break;
							}
						}
					}
				});
				if (isCollision)
				{
					return true;
				}
			}
			return false;
		}
	}
}
