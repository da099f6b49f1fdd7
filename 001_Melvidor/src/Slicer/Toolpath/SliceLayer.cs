/*
 * Holds one slice's geometry and every toolpath group built from it, at height Z. The full
 * constructor turns raw polygons into outer and hole contours. It does so by offsetting and
 * buffering, dropping short paths and, on request, building the infill primary region. It then
 * seeds each contour's edge segments. Callers fill each group's primary paths, and ApplyOffsets
 * then derives every secondary set from them, so it must run after the primaries are in place. The
 * nested ExtrusionPaths types chain Clone through their base classes, and SliceLayer.Clone
 * rebuilds a layer from deep copies of these groups.
 */
using Printing.Contours;
using Clipping;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using LongGeometry;
using FillRule = Clipper2Lib.FillRule;
using MessagePack;
using Pathfinding;
using PolygonGeometry;
using Printing.Enums;
using Printing.Plates;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Configuration;
using PolygonSets;
namespace Slicer.Toolpath
{
	/// <summary>
	/// Outer and hole contours are kept as separate lists of PrintObject, and each one's GetKind
	/// path is its geometry. Most query methods read the outer list first and the hole list second.
	/// </summary>
	public class SliceLayer : ICloneable
	{
		/// <summary>
		/// A toolpath group with primary paths, secondary paths and segment lists. Primary paths
		/// are the input geometry. In SliceLayer, ApplyOffsets assigns the secondary paths from the
		/// primary ones.
		/// </summary>
		public class ExtrusionPaths : ICloneable
		{
			private PolygonSet primaryPaths;

			private PolygonSet secondaryPaths;

			private List<List<PathSegment>> fill;

			[System.Runtime.CompilerServices.SpecialName]
			public PolygonSet GetPrimaryPaths()
			{
				return primaryPaths;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetPrimaryPaths(PolygonSet value)
			{
				primaryPaths = value;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public PolygonSet GetSecondaryPaths()
			{
				return secondaryPaths;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetSecondaryPaths(PolygonSet value)
			{
				secondaryPaths = value;
			}

			public List<List<PathSegment>> Fill
			{
				get
				{
					return fill;
				}
				set
				{
					fill = value;
				}
			}

			public ExtrusionPaths()
			{
				// Secondary paths are not set here and stay null until assigned. Clone copes with
				// that through the null-conditional calls.
				SetPrimaryPaths(new PolygonSet(0));
				Fill = new List<List<PathSegment>>();
			}

			public virtual object Clone()
			{
				// MemberwiseClone copies only references, so each reference-typed member is
				// replaced below. Otherwise the clone would share path sets and segment lists with
				// the source.
				ExtrusionPaths extrusionPaths = (ExtrusionPaths)MemberwiseClone();
				extrusionPaths.SetPrimaryPaths(GetPrimaryPaths()?.CopyPaths());
				extrusionPaths.SetSecondaryPaths(GetSecondaryPaths()?.CopyPaths());
				// Fill must be non-null here. Each inner list and each PathSegment is rebuilt
				// through PathSegment.Clone.
				extrusionPaths.Fill = Fill.Select(segments => segments.Select(segment => (PathSegment)segment.Clone()).ToList()).ToList();
				return extrusionPaths;
			}
		}

		/// <summary>
		/// Derives from PerimeterPaths, so an infill group also carries perimeter groups along with
		/// its primary, secondary and fill data.
		/// </summary>
		public class InfillPaths : PerimeterPaths
		{
			public class InfillSegment : ICloneable
			{
				public List<ValuedSegment> Segments;

				/// <summary>
				/// Not cleared by Clone: MemberwiseClone copies the flag as it stands.
				/// </summary>
				public bool Visited;

				public object Clone()
				{
					InfillSegment infillSegment = (InfillSegment)MemberwiseClone();
					infillSegment.Segments = Segments.Select(segment => (ValuedSegment)segment.Clone()).ToList();
					return infillSegment;
				}

				/// <summary>
				/// Leaves Segments null. Clone on such an instance throws, because Select is called
				/// on a null list.
				/// </summary>
				public InfillSegment()
				{
				}

				public InfillSegment(List<ValuedSegment> segments)
				{
					Segments = segments;
				}
			}

			private List<InfillSegment> infillSegments;

			[System.Runtime.CompilerServices.SpecialName]
			public List<InfillSegment> GetInfillSegments()
			{
				return infillSegments;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetInfillSegments(List<InfillSegment> value)
			{
				infillSegments = value;
			}

			public override object Clone()
			{
				// The base call runs PerimeterPaths.Clone and then ExtrusionPaths.Clone, so
				// primary, secondary, fill and perimeter groups are already deep-copied when the
				// infill segments are replaced.
				InfillPaths infillPaths = (InfillPaths)base.Clone();
				infillPaths.SetInfillSegments(GetInfillSegments().Select(segment => (InfillSegment)segment.Clone()).ToList());
				return infillPaths;
			}

			/// <summary>
			/// Hides the inherited Fill with new rather than overriding it. Reads through an
			/// InfillPaths-typed reference throw, while ExtrusionPaths code, including its Clone,
			/// still reaches the base property.
			/// </summary>
			public new List<List<PathSegment>> Fill {
				get {
					throw new InvalidOperationException();
				}
			}

			public void SetInfillFromLayers(List<List<ValuedSegment>> layers)
			{
				// Wraps each list as it is without copying it, so the segments stay shared with
				// the caller. Visited starts false on each wrapper.
				SetInfillSegments(layers.Select(segments => new InfillSegment(segments)).ToList());
			}

			public InfillPaths()
			{
				infillSegments = new List<InfillSegment>();
			}
		}

		public class PerimeterPaths : ExtrusionPaths
		{
			private List<List<PathSegment>> perimeterGroups;

			[System.Runtime.CompilerServices.SpecialName]
			public List<List<PathSegment>> GetPerimeterGroups()
			{
				return perimeterGroups;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetPerimeterGroups(List<List<PathSegment>> value)
			{
				perimeterGroups = value;
			}

			public PerimeterPaths()
			{
				SetPerimeterGroups(new List<List<PathSegment>>());
			}

			public override object Clone()
			{
				PerimeterPaths perimeterPaths = (PerimeterPaths)base.Clone();
				// Rebuilds each segment from its start point, end point and feature instead of
				// calling PathSegment.Clone. Any other segment state is therefore not carried
				// over.
				perimeterPaths.SetPerimeterGroups(GetPerimeterGroups().Select(segments => segments.Select(segment => new PathSegment(segment.StartPoint, segment.EndPoint, segment.GetFeature())).ToList()).ToList());
				return perimeterPaths;
			}
		}

		public class ContourPaths : ExtrusionPaths
		{
			private bool isOuter;

			/// <summary>
			/// Assigned by ApplyOffsets from the primary paths, or reset to an empty set there when
			/// contour printing is off.
			/// </summary>
			private PolygonSet contourPoints;

			[System.Runtime.CompilerServices.SpecialName]
			public bool GetIsOuter()
			{
				return isOuter;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetIsOuter(bool value)
			{
				isOuter = value;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public PolygonSet GetContourPoints()
			{
				return contourPoints;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetContourPoints(PolygonSet value)
			{
				contourPoints = value;
			}

			public ContourPaths()
			{
				SetContourPoints(new PolygonSet(0));
				SetIsOuter(false);
			}

			public override object Clone()
			{
				ContourPaths contourPaths = (ContourPaths)base.Clone();
				contourPaths.SetContourPoints(GetContourPoints()?.CopyPaths());
				// Already copied by MemberwiseClone. Setting it again leaves the value unchanged.
				contourPaths.SetIsOuter(GetIsOuter());
				return contourPaths;
			}
		}

		public class SupportPaths : ExtrusionPaths
		{
			/// <summary>
			/// Carried into clones by MemberwiseClone and false by default.
			/// </summary>
			private bool hasSupport;

			private List<PolygonSet> supportRegions;

			[System.Runtime.CompilerServices.SpecialName]
			public bool GetHasSupport()
			{
				return hasSupport;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetHasSupport(bool value)
			{
				hasSupport = value;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public List<PolygonSet> GetSupportRegions()
			{
				return supportRegions;
			}

			[System.Runtime.CompilerServices.SpecialName]
			public void SetSupportRegions(List<PolygonSet> value)
			{
				supportRegions = value;
			}

			public SupportPaths()
			{
				SetSupportRegions(new List<PolygonSet>());
			}

			public override object Clone()
			{
				SupportPaths supportPaths = (SupportPaths)base.Clone();
				// Each region is copied, so a null entry in the list throws here.
				supportPaths.SetSupportRegions(GetSupportRegions().Select(region => region.CopyPaths()).ToList());
				return supportPaths;
			}
		}

		public class BridgeCollection : ExtrusionPaths
		{
			/// <summary>
			/// Only Outline, IsEnabled and Z carry MessagePack keys. The clipped region, offset and
			/// fill outlines, angle and group id are not serialized and come back empty or default.
			/// </summary>
			[MessagePackObject(false)]
			public class Bridge : ICloneable
			{
				/// <summary>
				/// Backs Outline, the only geometry serialized under a MessagePack key.
				/// </summary>
				private PolygonSet region;

				private PolygonSet clippedRegion;

				/// <summary>
				/// Backs OffsetOutline.
				/// </summary>
				private PolygonSet anchors;

				/// <summary>
				/// Backs FillOutline. After the first constructor it is the same instance as
				/// anchors.
				/// </summary>
				private PolygonSet workingAnchors;

				private double angle;

				private bool isEnabled;

				private float z;

				private Guid id;

				[Key(0)]
				public PolygonSet Outline
				{
					get
					{
						return region;
					}
					set
					{
						region = value;
					}
				}

				[IgnoreMember]
				public PolygonSet ClippedRegion
				{
					get
					{
						return clippedRegion;
					}
					set
					{
						clippedRegion = value;
					}
				}

				[IgnoreMember]
				public PolygonSet OffsetOutline
				{
					get
					{
						return anchors;
					}
					set
					{
						anchors = value;
					}
				}

				[IgnoreMember]
				public PolygonSet FillOutline
				{
					get
					{
						return workingAnchors;
					}
					set
					{
						workingAnchors = value;
					}
				}

				[IgnoreMember]
				public double Angle
				{
					get
					{
						return angle;
					}
					set
					{
						angle = value;
					}
				}

				[Key(1)]
				public bool IsEnabled
				{
					get
					{
						return isEnabled;
					}
					set
					{
						isEnabled = value;
					}
				}

				[Key(2)]
				public float Z
				{
					get
					{
						return z;
					}
					set
					{
						z = value;
					}
				}

				[IgnoreMember]
				public Guid GroupId
				{
					get
					{
						return id;
					}
					set
					{
						id = value;
					}
				}

				public Bridge(PolygonSet region, PolygonSet anchors, double angle, bool isEnabled, float z)
				{
					Outline = region;
					OffsetOutline = anchors;
					// The fill outline starts as the same instance as the offset outline, not a copy. Changing
					// one in place also changes the other until FillOutline is reassigned.
					FillOutline = anchors;
					Angle = angle;
					// Only this constructor assigns a group id. Bridges built with the other
					// constructors keep Guid.Empty.
					GroupId = Guid.NewGuid();
					IsEnabled = isEnabled;
					Z = z;
				}

				/// <summary>
				/// Sets no fill outline, angle or group id. FillOutline stays null and Angle stays
				/// 0 until assigned.
				/// </summary>
				public Bridge(PolygonSet region, PolygonSet anchors, bool isEnabled, float z)
				{
					OffsetOutline = anchors;
					Outline = region;
					IsEnabled = isEnabled;
					Z = z;
				}

				/// <summary>
				/// Only the outline, enabled flag and Z are set. Every other outline stays null.
				/// </summary>
				public Bridge(PolygonSet region, bool isEnabled, float z)
				{
					Outline = region;
					IsEnabled = isEnabled;
					Z = z;
				}

				public object Clone()
				{
					// OffsetOutline is not copied, so a clone shares its OffsetOutline set with the source
					// bridge.
					Bridge bridge = (Bridge)MemberwiseClone();
					// Null outlines stay null in the copy rather than becoming empty sets.
					bridge.Outline = Outline?.CopyPaths();
					bridge.ClippedRegion = ClippedRegion?.CopyPaths();
					bridge.FillOutline = FillOutline?.CopyPaths();
					return bridge;
				}
			}

			private List<Bridge> bridges;

			public List<Bridge> Bridges
			{
				get
				{
					return bridges;
				}
				set
				{
					bridges = value;
				}
			}

			public BridgeCollection()
			{
				Bridges = new List<Bridge>();
			}

			public override object Clone()
			{
				BridgeCollection bridgeCollection = (BridgeCollection)base.Clone();
				// Each bridge is cloned, so the copies and the originals can be edited separately,
				// apart from the OffsetOutline they share.
				bridgeCollection.Bridges = Bridges.Select(bridge => (Bridge)bridge.Clone()).ToList();
				return bridgeCollection;
			}
		}

		public class SurfacePaths : ExtrusionPaths
		{
			private PolygonSet surface;

			public PolygonSet Surface
			{
				get
				{
					return surface;
				}
				set
				{
					surface = value;
				}
			}

			public override object Clone()
			{
				SurfacePaths surfacePaths = (SurfacePaths)base.Clone();
				// Surface has no null check, so it must be non-null when cloning. The constructor
				// sets it to an empty set.
				surfacePaths.Surface = Surface.CopyPaths();
				return surfacePaths;
			}

			public SurfacePaths()
			{
				surface = new PolygonSet(0);
			}
		}

		/// <summary>
		/// Null until CountOuterPoints first runs. It is never reset in this class, so the value
		/// reflects the support region at that first call.
		/// </summary>
		private int? cachedOuterPointCount;

		private readonly Configuration configuration;

		/// <summary>
		/// Extra offset used by the retry in the full constructor and passed as the smoothing
		/// argument in ApplyOffsets.
		/// </summary>
		private readonly float offsetStep;

		private List<PrintObject> outerContours;

		private List<List<PrintObject>> innerGroups;

		private List<PrintObject> holeContours;

		private ExtrusionPaths perimeterPaths;

		private SurfacePaths topSurface;

		private SurfacePaths bottomSurface;

		private ContourPaths contourPaths;

		private PolygonSet infill;

		private ExtrusionPaths skinPaths;

		private InfillPaths infillPaths;

		private PerimeterPaths outerPerimeters;

		private PerimeterPaths innerPerimeters;

		private PerimeterPaths gapPerimeters;

		private ExtrusionPaths ironingPaths;

		private BridgeCollection bridges;

		private double z;

		private PolygonSet outerRegion;

		private PolygonSet innerRegion;

		private PolygonSet supportRegion;

		private PathFinder floorMask;

		/// <summary>
		/// Indexed in parallel with the outer contours: GetStartPoint reads the entry at the
		/// position of the first non-empty outer contour.
		/// </summary>
		private List<LongPair> seamPoints;

		private PolygonSet trimRegion;

		private PolygonSet bufferRegion;

		public BridgeCollection Bridges
		{
			get
			{
				return bridges;
			}
			set
			{
				bridges = value;
			}
		}

		public double Z
		{
			get
			{
				return z;
			}
			set
			{
				z = value;
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<PrintObject> GetOuterContours()
		{
			return outerContours;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetOuterContours(List<PrintObject> value)
		{
			outerContours = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<List<PrintObject>> GetInnerGroups()
		{
			return innerGroups;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetInnerGroups(List<List<PrintObject>> value)
		{
			innerGroups = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetOuterClipPaths()
		{
			// Only the outer contours go in. Holes are left out of this set.
			return PolygonGeometry.PolygonExtensions.ToPaths(GetOuterContours().Select(contour => contour.GetKind()));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetOuterRegion()
		{
			return outerRegion;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetOuterRegion(PolygonSet value)
		{
			outerRegion = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetInnerRegion()
		{
			return innerRegion;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetInnerRegion(PolygonSet value)
		{
			innerRegion = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetSupportRegion()
		{
			return supportRegion;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetSupportRegion(PolygonSet value)
		{
			supportRegion = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PathFinder GetFloorMask()
		{
			return floorMask;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetFloorMask(PathFinder value)
		{
			floorMask = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<LongPair> GetSeamPoints()
		{
			return seamPoints;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetSeamPoints(List<LongPair> value)
		{
			seamPoints = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetTrimRegion()
		{
			return trimRegion;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetTrimRegion(PolygonSet value)
		{
			trimRegion = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetBufferRegion()
		{
			return bufferRegion;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetBufferRegion(PolygonSet value)
		{
			bufferRegion = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<PrintObject> GetHoleContours()
		{
			return holeContours;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetHoleContours(List<PrintObject> value)
		{
			holeContours = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ExtrusionPaths GetPerimeterPaths()
		{
			return perimeterPaths;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetPerimeterPaths(ExtrusionPaths value)
		{
			perimeterPaths = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public SurfacePaths GetTopSurface()
		{
			return topSurface;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetTopSurface(SurfacePaths value)
		{
			topSurface = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public SurfacePaths GetBottomSurface()
		{
			return bottomSurface;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetBottomSurface(SurfacePaths value)
		{
			bottomSurface = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ContourPaths GetContourPaths()
		{
			return contourPaths;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetContourPaths(ContourPaths value)
		{
			contourPaths = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PolygonSet GetInfill()
		{
			return infill;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetInfill(PolygonSet value)
		{
			infill = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ExtrusionPaths GetSkinPaths()
		{
			return skinPaths;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetSkinPaths(ExtrusionPaths value)
		{
			skinPaths = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public InfillPaths GetInfillPaths()
		{
			return infillPaths;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetInfillPaths(InfillPaths value)
		{
			infillPaths = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PerimeterPaths GetOuterPerimeters()
		{
			return outerPerimeters;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetOuterPerimeters(PerimeterPaths value)
		{
			outerPerimeters = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PerimeterPaths GetInnerPerimeters()
		{
			return innerPerimeters;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetInnerPerimeters(PerimeterPaths value)
		{
			innerPerimeters = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public PerimeterPaths GetGapPerimeters()
		{
			return gapPerimeters;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetGapPerimeters(PerimeterPaths value)
		{
			gapPerimeters = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ExtrusionPaths GetIroningPaths()
		{
			return ironingPaths;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetIroningPaths(ExtrusionPaths value)
		{
			ironingPaths = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int CountOuterPoints()
		{
			int? count = cachedOuterPointCount;
			if (!count.HasValue)
			{
				// Sums the point counts of the support region's paths, counting a null path as 0.
				// A null support region gives 0, and that 0 is cached too. Example: paths of 4, 6
				// and null points give 10.
				int? sum = GetSupportRegion()?.Sum(path => path?.Count ?? 0) ?? 0;
				cachedOuterPointCount = sum;
				count = sum;
			}
			return count.Value;
		}

		/// <summary>
		/// Runs the full pipeline. When buildInfill is false, the infill primary paths stay the
		/// empty set made by the InfillPaths constructor.
		/// </summary>
		public SliceLayer(Configuration configuration, PolygonSet polygons, bool buildInfill)
		{
			outerContours = new List<PrintObject>();
			innerGroups = new List<List<PrintObject>>();
			holeContours = new List<PrintObject>();
			perimeterPaths = new ExtrusionPaths();
			topSurface = new SurfacePaths();
			bottomSurface = new SurfacePaths();
			contourPaths = new ContourPaths();
			infill = new PolygonSet(0);
			skinPaths = new ExtrusionPaths();
			infillPaths = new InfillPaths();
			outerPerimeters = new PerimeterPaths();
			innerPerimeters = new PerimeterPaths();
			gapPerimeters = new PerimeterPaths();
			ironingPaths = new ExtrusionPaths();
			bridges = new BridgeCollection();
			outerRegion = new PolygonSet(0);
			innerRegion = new PolygonSet(0);
			seamPoints = new List<LongPair>();
			trimRegion = new PolygonSet(0);
			bufferRegion = new PolygonSet(0);
			this.configuration = configuration;
			// Must be assigned before the branches below, which use it for the retry offset.
			offsetStep = 100000f;
			// Configuration lengths are multiplied by 1E+07 into the polygon units. A setting of
			// 0.02 gives an offset of 200000.
			float simplifyOffset = configuration.SimplifyPolygonModel * 1E+07f;
			PolygonSet simplified = polygons.OffsetBy(simplifyOffset, configuration.ShrinkageCompensation, false);
			// Example: a compensation of 0.1 plus an added 0.05 gives 0.15 × 1E+07 = 1500000.
			float nozzleOffset = (configuration.ShrinkageCompensation + configuration.PRINT_NOOZLE_OFFSET_ADD) * 1E+07f;
			float holeOffset = configuration.NozzleOffsetHoleAdd * 1E+07f;
			// Scaled twice because an area has two length dimensions. A setting of 2 gives 2E+14.
			float holeArea = configuration.NozzleOffsetHoleArea * 1E+07f * 1E+07f;
			PolygonSet contours;
			if (!buildInfill)
			{
				contours = new PolygonSet(0);
				foreach (PolygonSet island in PolygonGeometry.PolygonExtensions.SplitIntoPolygons(simplified))
				{
					// Each island is buffered on its own, so a retry affects only the island that
					// needs it.
					PolygonSet item = island.BufferSegments(-nozzleOffset, -holeOffset, holeArea, PlateShape.Round);
					// If the buffer returns more than twice the island's path count, the island is
					// buffered again with both distances deeper by offsetStep. Example: an outline
					// with one hole has 2 paths, so a result of 5 paths triggers the retry.
					if (item.Count > 2 * island.Count)
					{
						item = island.BufferSegments(-nozzleOffset - offsetStep, -holeOffset - offsetStep, holeArea, PlateShape.Round);
					}
					contours.AddRange(item);
				}
			}
			else
			{
				// The whole set is buffered at once here, with no per-island retry.
				contours = simplified.BufferSegments(-nozzleOffset, -holeOffset, holeArea, PlateShape.Round);
				PolygonSet shrunk = contours.Buffer(-nozzleOffset, PlateShape.Round);
				// Takes the part of the simplified polygons not covered by the shrunk contours
				// after they are grown back. It then smooths the corners, buffers by |nozzle −
				// hole|, unions with the raw polygons, smooths and unions again. Example: nozzle
				// 1500000 and hole 1000000 grow the shrunk set by 1500000 + 1500000 + 500000 =
				// 3500000, and the later buffer is 500000.
				GetInfillPaths().SetPrimaryPaths(GeometryExtensions.SmoothWith(simplified.Difference(shrunk.Buffer(nozzleOffset + Math.Max(nozzleOffset, holeOffset) + Math.Abs(nozzleOffset - holeOffset), PlateShape.Round), FillRule.Positive).SmoothCorners(-5E-05).Buffer(Math.Abs(nozzleOffset - holeOffset), PlateShape.Round).Union(polygons, FillRule.Positive), 0.01, true).UnionAll(Array.Empty<PolygonSet>()));
				// Removes the infill region, grown by 10000, from the contours so the two do not
				// overlap.
				contours = contours.Difference(GetInfillPaths().GetPrimaryPaths().Buffer(10000.0, PlateShape.Round), FillRule.Positive);
			}
			// The same simplify offset is applied again to the resulting contours.
			contours = contours.OffsetBy(simplifyOffset, configuration.ShrinkageCompensation, false);
			double minLength = 1E+07;
			// Drops each path whose PerimeterUpTo(1E+07) result is below 1E+07.
			contours.RemoveAll(path => path.PerimeterUpTo(minLength) < minLength);
			List<PolygonSet> list = PolygonGeometry.PolygonExtensions.SplitIntoPolygons(contours);
			// With no islands left, the outer and hole lists stay the empty lists created above.
			if (list.Count > 0)
			{
				// The first path of each island becomes its outer contour.
				SetOuterContours(list.Select(island =>
				{
					PrintObject contour = new PrintObject();
					contour.SetKind(island.First());
					return contour;
				}).ToList());
				// Every path after the first in each island is collected into one flat hole list.
				// The island each hole came from is not recorded.
				SetHoleContours(list.SelectMany(island => island.Skip(1).Select(hole =>
				{
					PrintObject holeContour = new PrintObject();
					holeContour.SetKind(hole);
					return holeContour;
				}).ToList()).ToList());
			}
			// Grows all contours by the shrinkage compensation and intersects them with the infill
			// primary paths. In the non-infill branch these are still the empty set from the
			// ExtrusionPaths constructor.
			SetInnerRegion(GetAllContourPoints().Buffer(configuration.ShrinkageCompensation * 1E+07f, PlateShape.Round).Intersect(GetInfillPaths().GetPrimaryPaths(), FillRule.Positive));
			// Outer contours get their edges before holes. Both are tagged as model contours.
			AddContourEdges(GetOuterContours(), ContourType.ModelContour);
			AddContourEdges(GetHoleContours(), ContourType.ModelContour);
		}

		/// <summary>
		/// Creates empty groups and regions without computing any geometry. Clone uses it before
		/// replacing every part. Support region and floor mask stay null.
		/// </summary>
		public SliceLayer(Configuration configuration)
		{
			outerContours = new List<PrintObject>();
			innerGroups = new List<List<PrintObject>>();
			holeContours = new List<PrintObject>();
			perimeterPaths = new ExtrusionPaths();
			topSurface = new SurfacePaths();
			bottomSurface = new SurfacePaths();
			contourPaths = new ContourPaths();
			infill = new PolygonSet(0);
			skinPaths = new ExtrusionPaths();
			infillPaths = new InfillPaths();
			outerPerimeters = new PerimeterPaths();
			innerPerimeters = new PerimeterPaths();
			gapPerimeters = new PerimeterPaths();
			ironingPaths = new ExtrusionPaths();
			bridges = new BridgeCollection();
			outerRegion = new PolygonSet(0);
			innerRegion = new PolygonSet(0);
			seamPoints = new List<LongPair>();
			trimRegion = new PolygonSet(0);
			bufferRegion = new PolygonSet(0);
			this.configuration = configuration;
			offsetStep = 100000f;
		}

		public double Area()
		{
			double area = 0.0;
			// Outer areas are added and hole areas subtracted, as ClipEngine.Area returns them.
			// Example: outers of 100 and 50 with a hole of 20 give 130.
			area += GetOuterContours().Select(contour => contour.GetKind()).Sum(path => ClipEngine.Area(path));
			if (GetHoleContours() != null)
			{
				area -= GetHoleContours().Select(contour => contour.GetKind()).Sum(path => ClipEngine.Area(path));
			}
			return area;
		}

		public PolygonSet GetAllContourPoints()
		{
			PolygonSet result = new PolygonSet(0);
			// The paths themselves are added, not copies, so editing the result's paths changes
			// the contours.
			result.AddRange(GetOuterContours().Select(contour => contour.GetKind()));
			if (GetHoleContours() != null)
			{
				result.AddRange(GetHoleContours().Select(contour => contour.GetKind()));
			}
			return result;
		}

		public PolygonSet GetAllInnerPoints()
		{
			PolygonSet result = new PolygonSet(0);
			// Flattens every inner group in order into one set.
			result.AddRange(GetInnerGroups().SelectMany(group => group.Select(contour => contour.GetKind())));
			return result;
		}

		public List<PrintObject> MergeContours()
		{
			// A new list that holds the same PrintObject instances, not clones.
			List<PrintObject> list = new List<PrintObject>(GetOuterContours());
			if (GetHoleContours() != null)
			{
				list.AddRange(GetHoleContours());
			}
			return list;
		}

		/// <summary>
		/// Lazy: the lists are read as the caller enumerates, so changes made before enumeration
		/// finishes are seen.
		/// </summary>
		public IEnumerable<Polygon2> EnumerateContourPaths()
		{
			foreach (PrintObject contour in GetOuterContours())
			{
				yield return contour.GetKind();
			}
			if (GetHoleContours() != null)
			{
				foreach (PrintObject hole in GetHoleContours())
				{
					yield return hole.GetKind();
				}
			}
		}

		public bool ContainsPoint(LongPair point)
		{
			// Holes are checked first. A point inside any hole returns false, even if another
			// outer contour also contains it.
			if (GetHoleContours() != null)
			{
				if (GetHoleContours().Select(contour => contour.GetKind()).Any(hole => hole.IsPointInside(point)))
				{
					return false;
				}
			}
			return GetOuterContours().Any(contour => contour.GetKind().IsPointInside(point));
		}

		public void ApplyOffsets()
		{
			// Uses the first-layer offset when a raft is on or the no-raft first-layer option is
			// off. Only raft off with that option on selects the no-raft offset.
			GetPerimeterPaths().SetSecondaryPaths(GetPerimeterPaths().GetPrimaryPaths().Buffer((configuration.EnableRaft || !configuration.EnableFirstLayerNoRaft) ? (-configuration.FL_InfillOffset * 1E+07f) : (-configuration.FLNR_InfillOffset * 1E+07f), PlateShape.Round));
			// A null primary set leaves the secondary set null.
			GetTopSurface().SetSecondaryPaths(GetTopSurface().GetPrimaryPaths()?.Buffer(-configuration.VT_InfillOffset * 1E+07f, PlateShape.Round));
			GetBottomSurface().SetSecondaryPaths(GetBottomSurface().GetPrimaryPaths()?.Buffer(-configuration.VB_InfillOffset * 1E+07f, PlateShape.Round));
			// When contour printing is on, the secondary set is offset from the contour points.
			// The contour and infill offsets therefore add up, for example 2000000 + 1000000 =
			// 3000000 from the primary.
			if (configuration.VDB_PrintContour)
			{
				GetContourPaths().SetContourPoints(GetContourPaths().GetPrimaryPaths()?.Buffer(-configuration.VDB_ContourOffset * 1E+07f, PlateShape.Round));
				GetContourPaths().SetSecondaryPaths(GetContourPaths().GetContourPoints().Buffer(-configuration.VDB_InfillOffset * 1E+07f, PlateShape.Round));
			}
			else
			{
				// Contour printing off: the contour points are emptied and the infill offset is
				// applied straight to the primary paths.
				GetContourPaths().SetContourPoints(new PolygonSet(0));
				GetContourPaths().SetSecondaryPaths(GetContourPaths().GetPrimaryPaths().Buffer(-configuration.VDB_InfillOffset * 1E+07f, PlateShape.Round));
			}
			// Corners are smoothed with each group's own minimum width setting and then smoothed
			// again with offsetStep.
			GetOuterPerimeters().SetSecondaryPaths(GeometryExtensions.Smooth(GetOuterPerimeters().GetPrimaryPaths().SmoothCorners(configuration.VS_MinSmallWidth), offsetStep));
			GetInnerPerimeters().SetSecondaryPaths(GeometryExtensions.Smooth(GetInnerPerimeters().GetPrimaryPaths().SmoothCorners(configuration.VTS_MinSmallWidth), offsetStep));
			GetGapPerimeters().SetSecondaryPaths(GeometryExtensions.Smooth(GetGapPerimeters().GetPrimaryPaths().SmoothCorners(configuration.VBS_MinSmallWidth), offsetStep));
			// Only enabled bridges get a fresh clipped region. Disabled bridges keep whatever
			// ClippedRegion they already had.
			for (int i = 0; i < Bridges.Bridges.Count; i++)
			{
				if (Bridges.Bridges[i].IsEnabled)
				{
					Bridges.Bridges[i].ClippedRegion = Bridges.Bridges[i].Outline.CopyPaths();
				}
			}
			// Each call recomputes the secondary sets from the primaries only, so calling this
			// again after the primaries change replaces the earlier results.
			GetIroningPaths().SetSecondaryPaths(GetIroningPaths().GetPrimaryPaths().Buffer(-configuration.IV_InfillOffset * 1E+07f, PlateShape.Round));
		}

		public LongPair GetStartPoint()
		{
			if (GetOuterContours().Any(contour => contour.GetKind().Count > 0))
			{
				// Needs a seam point at the index of the first outer contour whose IsEmpty is
				// false. Fewer seam points than that index makes the list access throw.
				return GetSeamPoints()[GetOuterContours().FindIndex(contour => !contour.IsEmpty())];
			}
			// With no non-empty outer contour, the first point of the first infill secondary path
			// is returned. First throws if the set or that path is empty.
			return GetInfillPaths().GetSecondaryPaths().First().First();
		}

		public object Clone()
		{
			// The copy starts from the short constructor so no geometry is recomputed. Each part
			// is then replaced with a deep copy of the source's part, except the floor mask, which
			// is shared.
			SliceLayer sliceLayer = new SliceLayer(configuration);
			sliceLayer.SetInfillPaths((InfillPaths)GetInfillPaths().Clone());
			sliceLayer.SetInfill(GetInfill()?.CopyPaths());
			sliceLayer.SetFloorMask(GetFloorMask());
			sliceLayer.SetPerimeterPaths((ExtrusionPaths)GetPerimeterPaths().Clone());
			sliceLayer.SetTopSurface((SurfacePaths)GetTopSurface().Clone());
			sliceLayer.SetBottomSurface((SurfacePaths)GetBottomSurface().Clone());
			sliceLayer.SetContourPaths((ContourPaths)GetContourPaths().Clone());
			sliceLayer.SetSkinPaths((ExtrusionPaths)GetSkinPaths().Clone());
			sliceLayer.SetOuterPerimeters((PerimeterPaths)GetOuterPerimeters().Clone());
			sliceLayer.SetInnerPerimeters((PerimeterPaths)GetInnerPerimeters().Clone());
			sliceLayer.SetGapPerimeters((PerimeterPaths)GetGapPerimeters().Clone());
			sliceLayer.SetIroningPaths((ExtrusionPaths)GetIroningPaths().Clone());
			sliceLayer.Bridges = (BridgeCollection)Bridges.Clone();
			sliceLayer.Z = Z;
			sliceLayer.SetOuterRegion(GetOuterRegion()?.CopyPaths());
			sliceLayer.SetSupportRegion(GetSupportRegion()?.CopyPaths());
			// These three are copied without a null check, so they must be non-null when cloning.
			// Both constructors set them.
			sliceLayer.SetBufferRegion(GetBufferRegion().CopyPaths());
			sliceLayer.SetTrimRegion(GetTrimRegion().CopyPaths());
			sliceLayer.SetInnerRegion(GetInnerRegion().CopyPaths());
			// Each seam point is rebuilt through the LongPair copy constructor.
			sliceLayer.SetSeamPoints(GetSeamPoints().Select(point => new LongPair(point)).ToList());
			sliceLayer.SetOuterContours(GetOuterContours().Select(contour => (PrintObject)contour.Clone()).ToList());
			sliceLayer.SetHoleContours(GetHoleContours().Select(contour => (PrintObject)contour.Clone()).ToList());
			// Inner groups keep their nesting, and every contour in them is cloned.
			sliceLayer.SetInnerGroups(GetInnerGroups().Select(group => group.Select(contour => (PrintObject)contour.Clone()).ToList()).ToList());
			return sliceLayer;
		}

		/// <summary>
		/// Appends to each contour's existing parts, so calling this twice on the same contours
		/// adds duplicate edges.
		/// </summary>
		public void AddContourEdges(List<PrintObject> contours, ContourType type)
		{
			foreach (PrintObject item in contours)
			{
				// Adds one segment per consecutive point pair. A path of 4 points gives 3 here
				// plus 1 closing edge, 4 in total.
				for (int i = 0; i < item.GetKind().Count - 1; i++)
				{
					item.GetParts().Add(new PathSegment(new Melvidor.Data.Point3(item.GetKind()[i], 1e7, 0.0), new Melvidor.Data.Point3(item.GetKind()[i + 1], 1e7, 0.0), type));
				}
				// Closes the loop from the last point back to the first. A one-point path gets a
				// single edge to itself, and an empty path makes Last throw.
				item.GetParts().Add(new PathSegment(new Melvidor.Data.Point3(item.GetKind().Last(), 1e7, 0.0), new Melvidor.Data.Point3(item.GetKind().First(), 1e7, 0.0), type));
			}
		}
	}
}
