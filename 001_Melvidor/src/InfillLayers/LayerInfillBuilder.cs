/*
 * Builds one layer's infill. The layer's fill boundary is split into visible, top, bottom, small,
 * small-top, bridge and invisible regions using polygon offsets and boolean operations. Each
 * region is then filled with its own generator and rotation, and the lines are handed to the
 * layer's islands. GenerateLayer runs first: it calls SplitVisibleRegions, optionally
 * SplitSmallRegions, then ApplySecondContour, BuildInvisibleInfill and ShrinkContour on parallel
 * tasks, and stores each kind of fill in its own instance list. AssignLayerPolygons must run
 * afterwards; through SelectPolygons it moves each fill into the island whose outer polygon holds
 * its first point. Config areas are compared after multiplying by 10,000,000 squared.
 */
using LongGeometry;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ChainJoinMode = FillKind.ClipFillType;
using LegacyClipping;
using ClipJoinType = JoinKind.JoinKind;
using PolygonOperations;
using Melvidor.Classic.Configuration;
using Melvidor.Data;

namespace InfillLayers
{
	public class LayerInfillBuilder : LayerBuilderBase, IEnumerable<ExtrusionLine>, IEnumerable
	{
		private readonly PrintSettings printSettings;

		/// <summary>
		/// Simplification tolerance already in LongPair units; every PolygonCleaner.Clean call in
		/// this class receives it.
		/// </summary>
		private readonly double simplifyDistance;

		/// <summary>
		/// Raw SL_ContourOffset, passed to Clean without the 10,000,000 scaling that
		/// simplifyDistance gets.
		/// </summary>
		private readonly double contourOffset;

		/// <summary>
		/// Islands built from fillBoundary's polygon tree in GenerateLayer; AssignLayerPolygons
		/// gives each of them its lines.
		/// </summary>
		private List<InfillIsland> layers;

		private List<InfillIsland> visibleInfill;

		private List<InfillIsland> topInfill;

		private List<InfillIsland> bottomInfill;

		private List<InfillIsland> smallInfill;

		private List<InfillIsland> smallTopInfill;

		private List<InfillIsland> invisibleInfill;

		/// <summary>
		/// Filled bridge by bridge in GenerateLayer; it has no accessor and is read only by
		/// AssignLayerPolygons.
		/// </summary>
		private List<InfillIsland> bridgeInfill;

		/// <summary>
		/// After GenerateLayer this holds the fill boundary minus the grown visible sum, inset by
		/// IV_ContourOffset: the area left for invisible infill.
		/// </summary>
		private List<List<LongPair>> visiblePolygonSums;

		public List<InfillIsland> GetLayers()
		{
			return this.layers;
		}

		public void SetLayers(List<InfillIsland> value)
		{
			this.layers = value;
		}

		public List<InfillIsland> GetVisibleInfill()
		{
			return this.visibleInfill;
		}

		public void SetVisibleInfill(List<InfillIsland> value)
		{
			this.visibleInfill = value;
		}

		public List<InfillIsland> GetTopInfill()
		{
			return this.topInfill;
		}

		public void SetTopInfill(List<InfillIsland> value)
		{
			this.topInfill = value;
		}

		public List<InfillIsland> GetBottomInfill()
		{
			return this.bottomInfill;
		}

		public void SetBottomInfill(List<InfillIsland> value)
		{
			this.bottomInfill = value;
		}

		public List<InfillIsland> GetSmallInfill()
		{
			return this.smallInfill;
		}

		public void SetSmallInfill(List<InfillIsland> value)
		{
			this.smallInfill = value;
		}

		public List<InfillIsland> GetSmallTopInfill()
		{
			return this.smallTopInfill;
		}

		public void SetSmallTopInfill(List<InfillIsland> value)
		{
			this.smallTopInfill = value;
		}

		public List<InfillIsland> GetInvisibleInfill()
		{
			return this.invisibleInfill;
		}

		public void SetInvisibleInfill(List<InfillIsland> value)
		{
			this.invisibleInfill = value;
		}

		public List<List<LongPair>> GetVisiblePolygonSums()
		{
			return this.visiblePolygonSums;
		}

		/// <summary>
		/// Setting null makes BuildInvisibleInfill fall back to the whole fillBoundary.
		/// </summary>
		public void SetVisiblePolygonSums(List<List<LongPair>> value)
		{
			this.visiblePolygonSums = value;
		}

		public LayerInfillBuilder(List<ExtrusionLine> lines, float layerHeight, Configuration configuration, PrintSettings printSettings) : base(lines, layerHeight, configuration)
		{
			this.printSettings = printSettings;
			// Config lengths are multiplied by 10,000,000 to reach integer LongPair units. For
			// example, 0.05 becomes 500,000.
			this.simplifyDistance = (double)(this.GetConfiguration().SimplifyDistanceContour * 10000000f);
			this.contourOffset = (double)this.GetConfiguration().SL_ContourOffset;
		}

		/// <summary>
		/// Copies the source: each line is cloned, each non-null path list goes through ClonePaths,
		/// and bridge rotations go into a new list, while null lists stay null. With a null source
		/// only the settings are set and the geometry keeps its defaults.
		/// </summary>
		public LayerInfillBuilder(LayerBuilderBase source, Configuration configuration, PrintSettings printSettings) : base(configuration)
		{
			this.printSettings = printSettings;
			this.simplifyDistance = (double)(this.GetConfiguration().SimplifyDistanceContour * 10000000f);
			this.contourOffset = (double)this.GetConfiguration().SL_ContourOffset;
			if (source == null)
			{
				return;
			}
			this.SetLines((from s in source.GetLines()
						   select (ExtrusionLine)s.Clone()).ToList<ExtrusionLine>());
			this.skinPolygons = ((source.GetSkinPolygons() != null) ? GeometryHelper.ClonePaths(source.GetSkinPolygons()) : null);
			this.skinTopPolygons = ((source.GetSkinTopPolygons() != null) ? GeometryHelper.ClonePaths(source.GetSkinTopPolygons()) : null);
			this.skinBottomPolygons = ((source.GetSkinBottomPolygons() != null) ? GeometryHelper.ClonePaths(source.GetSkinBottomPolygons()) : null);
			this.fillBoundary = ((source.GetFillBoundary() != null) ? GeometryHelper.ClonePaths(source.GetFillBoundary()) : null);
			this.bridgePolygonsList = ((source.GetBridgePolygonsList() != null) ? (from p in source.GetBridgePolygonsList()
																				   select GeometryHelper.ClonePaths(p)).ToList<List<List<LongPair>>>() : null);
			this.bridgeRotations = ((source.bridgeRotations != null) ? (from r in source.bridgeRotations
																		 select r).ToList<double>() : null);
		}

		/// <summary>
		/// Same copy, then layerHeight is overridden after the chained constructor has run.
		/// </summary>
		public LayerInfillBuilder(LayerBuilderBase source, float layerHeight, Configuration configuration, PrintSettings printSettings) : this(source, configuration, printSettings)
		{
			this.layerHeight = layerHeight;
		}

		/// <summary>
		/// Yields the items of GetLines() one by one, reading the list as enumeration proceeds.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			foreach (ExtrusionLine line in this.GetLines())
			{
				yield return line;
			}
		}

		/// <summary>
		/// Turns a skin region into its fill area. Both the region and fillBoundary are cleaned,
		/// the region is grown, clipped to the boundary and then inset by SL_ContourOffset, so the
		/// result stays at least that far inside the boundary.
		/// </summary>
		public List<List<LongPair>> ApplySecondContour(List<List<LongPair>> paths, bool printSecondContour = false, float secondContourOffset = 0f)
		{
			List<List<LongPair>> list = this.fillBoundary;
			float num = this.GetConfiguration().SL_ContourOffset + this.GetConfiguration().VD_ContourOffset;
			list = PolygonCleaner.Clean(list, this.simplifyDistance, this.contourOffset, false);
			paths = PolygonCleaner.Clean(paths, this.simplifyDistance, this.contourOffset, false);
			// Growth is SL + VD contour offsets plus secondContourOffset when printSecondContour
			// is set, else VD_InfillOffset, minus DIFERENCE_VISIBLE_TO_INVISIBLE. For example SL
			// 0.1, VD 0.2, infill offset 0.05 and difference 0.05 grow the region by 3,000,000
			// units, and the later inset removes 1,000,000.
			paths = PolygonCleaner.Clean(PolygonExtensions.OffsetPaths(paths, (double)((num + (printSecondContour ? secondContourOffset : this.GetConfiguration().VD_InfillOffset) - Configuration.DIFERENCE_VISIBLE_TO_INVISIBLE) * 10000000f), ClipJoinType.Miter), this.simplifyDistance, this.contourOffset, false);
			paths = PolygonCleaner.Clean(PolygonExtensions.Intersect(paths, list, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			paths = PolygonCleaner.Clean(PolygonExtensions.OffsetPaths(paths, (double)(-this.GetConfiguration().SL_ContourOffset * 10000000f), ClipJoinType.Miter), this.simplifyDistance, this.contourOffset, false);
			return paths;
		}

		/// <summary>
		/// Insets by VD_ContourOffset (0.2 gives -2,000,000 units) and cleans; GenerateLayer
		/// applies it to every region after overlaps between regions are removed.
		/// </summary>
		public List<List<LongPair>> ShrinkContour(List<List<LongPair>> paths)
		{
			paths = PolygonExtensions.OffsetPaths(paths, (double)(10000000f * -this.GetConfiguration().VD_ContourOffset), ClipJoinType.Miter);
			paths = PolygonCleaner.Clean(paths, this.simplifyDistance, this.contourOffset, false);
			return paths;
		}

		/// <summary>
		/// Returns the part of the invisible area not covered by paths. The area is
		/// visiblePolygonSums when set, else fillBoundary. GenerateLayer starts this only after
		/// assigning visiblePolygonSums.
		/// </summary>
		public List<List<LongPair>> BuildInvisibleInfill(List<List<LongPair>> paths)
		{
			List<List<LongPair>> invisibleArea = new List<List<LongPair>>();
			if (this.visiblePolygonSums != null)
			{
				invisibleArea = this.visiblePolygonSums;
			}
			else
			{
				invisibleArea = this.fillBoundary;
			}
			invisibleArea = PolygonCleaner.Clean(invisibleArea, this.simplifyDistance, this.contourOffset, false);
			// A new outer list that shares the same inner path lists; the area is subtracted from
			// and then intersected with again.
			List<List<LongPair>> invisibleAreaCopy = new List<List<LongPair>>(invisibleArea);
			paths = PolygonCleaner.Clean(paths, this.simplifyDistance, this.contourOffset, false);
			paths = PolygonExtensions.Difference(invisibleArea, paths, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			paths = PolygonCleaner.Clean(paths, this.simplifyDistance, this.contourOffset, false);
			return PolygonExtensions.Intersect(invisibleAreaCopy, paths, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
		}

		/// <summary>
		/// Needs skinPolygons, skinTopPolygons, skinBottomPolygons, fillBoundary and a non-null
		/// bridgePolygonsList (the LINQ query throws on null), plus a bridgeRotations entry for
		/// each bridge. A null infillPattern selects the plain invisible generator.
		/// </summary>
		public void GenerateLayer(int layerIndex, List<List<LongPair>> infillPattern)
		{
			List<List<LongPair>> visiblePolygons = PolygonCleaner.Clean(this.skinPolygons, this.simplifyDistance, this.contourOffset, false);
			List<List<LongPair>> visibleTopPolygons = PolygonCleaner.Clean(this.skinTopPolygons, this.simplifyDistance, this.contourOffset, false);
			List<List<LongPair>> visibleBottomPolygons = PolygonCleaner.Clean(this.skinBottomPolygons, this.simplifyDistance, this.contourOffset, false);
			List<List<List<LongPair>>> bridgePolygons = (from pt in this.bridgePolygonsList
														 select PolygonCleaner.Clean(pt, this.simplifyDistance, this.contourOffset, false)).ToList<List<List<LongPair>>>();
			// The visible sum joins plain, top and bottom skin with each bridge grown by
			// BR_EnlargeOffset, so bridges and their margin never count as invisible.
			List<List<LongPair>> visiblePolygonsSum = PolygonExtensions.UnionAll(visiblePolygons, new List<List<LongPair>>[]
			{
				visibleTopPolygons,
				visibleBottomPolygons
			});
			foreach (List<List<LongPair>> bridgePolygon in bridgePolygons)
			{
				visiblePolygonsSum = PolygonExtensions.Union(visiblePolygonsSum, PolygonExtensions.OffsetPaths(bridgePolygon, (double)(this.GetConfiguration().BR_EnlargeOffset * 10000000f), ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			}
			List<InfillIsland> islands = GeometryHelper.ToIslands(GeometryHelper.BuildPolyTree(this.fillBoundary));
			// Tuple order: plain visible remainder, bottom, top, enlarged sum.
			Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>> visibleSplit = this.SplitVisibleRegions(visiblePolygonsSum, visibleBottomPolygons, visibleTopPolygons, bridgePolygons);
			visiblePolygons = visibleSplit.Item1;
			visibleBottomPolygons = visibleSplit.Item2;
			visibleTopPolygons = visibleSplit.Item3;
			visiblePolygonsSum = visibleSplit.Item4;
			List<List<LongPair>> visibleSmall = new List<List<LongPair>>();
			List<List<LongPair>> smallTop = new List<List<LongPair>>();
			// Without VS_Enable, visibleSmall and smallTop stay empty and their generators get
			// empty input.
			if (this.GetConfiguration().VS_Enable)
			{
				Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>> smallSplit = this.SplitSmallRegions(visiblePolygons, visiblePolygonsSum, visibleBottomPolygons, visibleTopPolygons, bridgePolygons);
				visibleSmall = smallSplit.Item1;
				visiblePolygons = smallSplit.Item2;
				visiblePolygonsSum = smallSplit.Item3;
				visibleTopPolygons = smallSplit.Item4;
				smallTop = smallSplit.Item5;
			}
			// Recomputes the invisible area from the final sum: boundary minus the sum grown by
			// OffsetVisibleFirst, inset by IV_ContourOffset, clipped back to the boundary. This
			// replaces the value SplitVisibleRegions stored and must stay before the invisible
			// task, which reads it.
			this.visiblePolygonSums = PolygonCleaner.Clean(PolygonExtensions.Intersect(PolygonExtensions.OffsetPaths(PolygonExtensions.Difference(this.fillBoundary, PolygonExtensions.OffsetPaths(visiblePolygonsSum, (double)(this.GetConfiguration().OffsetVisibleFirst * 10000000f), ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), (double)(-this.GetConfiguration().IV_ContourOffset * 10000000f), ClipJoinType.Miter), this.fillBoundary, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			// With PRINT_DISABLE_SECOND_OFFSET the inset is undone by growing back by
			// IV_ContourOffset, and the islands are not clipped to this area further down.
			if (this.GetConfiguration().PRINT_DISABLE_SECOND_OFFSET)
			{
				this.visiblePolygonSums = PolygonExtensions.OffsetPaths(this.visiblePolygonSums, (double)(this.GetConfiguration().IV_ContourOffset * 10000000f), ClipJoinType.Miter);
			}
			this.SetLayers(islands);
			// Visible skin inset by 5,000,000 units (0.5 config units) with square corners; top
			// and bottom lose only what overlaps this core, so a strip along the visible edge can
			// stay top or bottom.
			List<List<LongPair>> shrunkVisible = PolygonExtensions.OffsetPaths(visiblePolygons, -5000000.0, ClipJoinType.Square);
			visibleTopPolygons = PolygonExtensions.DifferenceAll(visibleTopPolygons, new List<List<LongPair>>[]
			{
				shrunkVisible,
				visibleBottomPolygons
			});
			List<List<LongPair>> visibleTop = new List<List<LongPair>>();
			// Each task writes only its own captured local, and the locals are read only after
			// Task.WaitAll, which rethrows any task failure as an AggregateException. The lambda
			// captures the variable, so visibleTopPolygons must not be reassigned while the task
			// runs.
			Task topTask = Task.Factory.StartNew(delegate()
			{
				visibleTop = this.ApplySecondContour(visibleTopPolygons, this.GetConfiguration().VT_PrintSecondContour, this.GetConfiguration().VT_SeceondContourOffset);
			});
			visibleBottomPolygons = PolygonExtensions.Difference(visibleBottomPolygons, shrunkVisible, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			// Bottom may grow into plain visible skin by VB_EatVisible; intersecting with visible
			// ∪ bottom keeps that growth from leaving the skin.
			if (this.GetConfiguration().VB_EatVisible > 0f)
			{
				visibleBottomPolygons = PolygonExtensions.Intersect(PolygonExtensions.OffsetPaths(visibleBottomPolygons, (double)(this.GetConfiguration().VB_EatVisible * 10000000f), ClipJoinType.Miter), PolygonExtensions.Union(visiblePolygons, visibleBottomPolygons, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			}
			List<List<LongPair>> visibleBottom = new List<List<LongPair>>();
			Task bottomTask = Task.Factory.StartNew(delegate()
			{
				visibleBottom = this.ApplySecondContour(visibleBottomPolygons, this.GetConfiguration().VB_PrintSecondContour, this.GetConfiguration().VB_SeceondContourOffset);
			});
			List<List<LongPair>> visible = new List<List<LongPair>>();
			Task visibleTask = Task.Factory.StartNew(delegate()
			{
				visible = this.ApplySecondContour(visiblePolygons, this.GetConfiguration().VD_PrintSecondContour, this.GetConfiguration().VD_SeceondContourOffset);
			});
			List<List<LongPair>> invisible = new List<List<LongPair>>();
			Task invisibleTask = Task.Factory.StartNew(delegate()
			{
				invisible = this.BuildInvisibleInfill(visiblePolygonsSum);
			});
			Task.WaitAll(new Task[]
			{
				topTask,
				bottomTask,
				visibleTask,
				invisibleTask
			});
			// Overlaps resolve by priority: top keeps its area, bottom loses what top covers, and
			// plain visible loses both.
			visibleBottom = PolygonExtensions.Difference(visibleBottom, visibleTop, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			visible = PolygonExtensions.DifferenceAll(visible, new List<List<LongPair>>[]
			{
				visibleTop,
				visibleBottom
			});
			List<List<List<LongPair>>> bridge = new List<List<List<LongPair>>>();
			Task.WaitAll(new Task[]
			{
				Task.Factory.StartNew(delegate()
				{
					visibleTop = this.ShrinkContour(visibleTop);
				}),
				Task.Factory.StartNew(delegate()
				{
					visibleBottom = this.ShrinkContour(visibleBottom);
				}),
				Task.Factory.StartNew(delegate()
				{
					visible = this.ShrinkContour(visible);
				}),
				Task.Factory.StartNew(delegate()
				{
					// Each bridge gets the BR second-contour settings and then ShrinkContour, one
					// list per bridge, so indices stay aligned with bridgeRotations.
					bridge = (from pt in bridgePolygons
							  select this.ShrinkContour(this.ApplySecondContour(pt, this.GetConfiguration().BR_PrintSecondContour, this.GetConfiguration().BR_SecondContourOffset))).ToList<List<List<LongPair>>>();
				})
			});
			// Every shrunk bridge, grown by BR_EnlargeOffset, is cut from the three skin regions
			// so none of them fills a bridge's area.
			foreach (List<List<LongPair>> list in bridge)
			{
				List<List<LongPair>> enlargedBridge = PolygonExtensions.OffsetPaths(list, (double)(this.GetConfiguration().BR_EnlargeOffset * 10000000f), ClipJoinType.Miter);
				visibleTop = PolygonExtensions.Difference(visibleTop, enlargedBridge, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
				visibleBottom = PolygonExtensions.Difference(visibleBottom, enlargedBridge, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
				visible = PolygonExtensions.Difference(visible, enlargedBridge, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			}
			if (islands != null && !this.GetConfiguration().PRINT_DISABLE_SECOND_OFFSET)
			{
				foreach (InfillIsland island in islands)
				{
					// Island polygons are clipped to the invisible area computed above.
					island.SetPolygons(PolygonCleaner.Clean(PolygonExtensions.Intersect(island.GetPolygons(), this.visiblePolygonSums, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false));
				}
			}
			// First layer: the whole boundary is filled with FirstLayerInfillIncrement at
			// -VD_InfillRotate, stored as visibleInfill, and the method returns. The regions
			// computed above are dropped, and the other fill lists keep whatever they held before
			// this call.
			if (layerIndex == 0 && this.GetConfiguration().EnableFirstLayer)
			{
				this.visibleInfill = InfillGenerator.Fill(this.fillBoundary, this.printSettings.FirstLayerInfillIncrement, true, -this.GetConfiguration().VD_InfillRotate, 0f, this.GetConfiguration().FL_InfillOffset, this.GetConfiguration(), false, false);
				return;
			}
			// Odd layers use the configured angle and even layers that angle minus 90, so
			// directions cross between layers; VD_InfillRotate 45 gives 45 on layer 3 and -45 on
			// layer 4.
			float visibleRotateFill = (layerIndex % 2 == 1) ? this.GetConfiguration().VD_InfillRotate : (this.GetConfiguration().VD_InfillRotate - 90f);
			float visibleTopRotateFill = (layerIndex % 2 == 1) ? this.GetConfiguration().VT_InfillRotate : (this.GetConfiguration().VT_InfillRotate - 90f);
			float visibleBottomRotateFill = (layerIndex % 2 == 1) ? this.GetConfiguration().VB_InfillRotate : (this.GetConfiguration().VB_InfillRotate - 90f);
			float rotateFill = (layerIndex % 2 == 1) ? this.GetConfiguration().IV_InfillRotate : (this.GetConfiguration().IV_InfillRotate - 90f);
			Task.WaitAll(new Task[]
			{
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Visible, this.printSettings);
					this.visibleInfill = generator.Fill(visible, visibleRotateFill);
					List<InfillIsland> visibleFill = this.visibleInfill;
					if (visibleFill == null)
					{
						return;
					}
					visibleFill.ForEach(delegate(InfillIsland p)
					{
						// The generator leaves its paths in FillPaths; moving them into the
						// category slot and clearing FillPaths lets SelectPolygons merge each kind
						// into islands separately.
						p.SetVisiblePaths(p.GetFillPaths());
						p.SetFillPaths(null);
					});
				}),
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Top, this.printSettings);
					this.topInfill = generator.Fill(visibleTop, visibleTopRotateFill);
					List<InfillIsland> topFill = this.topInfill;
					if (topFill == null)
					{
						return;
					}
					topFill.ForEach(delegate(InfillIsland p)
					{
						p.SetTopPaths(p.GetFillPaths());
						p.SetFillPaths(null);
					});
				}),
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Bottom, this.printSettings);
					this.bottomInfill = generator.Fill(visibleBottom, visibleBottomRotateFill);
					List<InfillIsland> bottomFill = this.bottomInfill;
					if (bottomFill == null)
					{
						return;
					}
					bottomFill.ForEach(delegate(InfillIsland p)
					{
						p.SetBottomPaths(p.GetFillPaths());
						p.SetFillPaths(null);
					});
				}),
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Small, this.printSettings);
					// Small and small-top fills use the plain visible rotation and keep their
					// paths in FillPaths.
					this.smallInfill = generator.Fill(visibleSmall, visibleRotateFill);
				}),
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Small, this.printSettings);
					this.smallTopInfill = generator.Fill(smallTop, visibleRotateFill);
				}),
				Task.Factory.StartNew(delegate()
				{
					// With IV_InfillIncrement 0 nothing is generated, and invisibleInfill keeps
					// its earlier value with paths unmoved.
					if (this.GetConfiguration().IV_InfillIncrement != 0f)
					{
						if (infillPattern == null)
						{
							InfillGenerator generator = InfillGenerator.Create(InfillType.Invisible, this.printSettings);
							this.invisibleInfill = generator.Fill(invisible, rotateFill);
						}
						else
						{
							// The supplied pattern is used with the layer index, the IV increment,
							// the second-contour offset (0 when IV_PrintSecondContour is off) and
							// IV_InfillOffset.
							this.invisibleInfill = InfillGenerator.FillWithPattern(infillPattern, layerIndex, invisible, this.GetConfiguration().IV_InfillIncrement, this.GetConfiguration().IV_PrintSecondContour ? this.GetConfiguration().IV_SeceondContourOffset : 0f, this.GetConfiguration().IV_InfillOffset).ToList<InfillIsland>();
						}
					}
					if (this.invisibleInfill != null && this.GetConfiguration().IV_InfillIncrement != 0f)
					{
						this.invisibleInfill.ForEach(delegate(InfillIsland p)
						{
							p.SetInvisiblePaths(p.GetFillPaths());
							p.SetFillPaths(null);
						});
					}
				}),
				Task.Factory.StartNew(delegate()
				{
					InfillGenerator generator = InfillGenerator.Create(InfillType.Bridge, this.printSettings);
					this.bridgeInfill = new List<InfillIsland>();
					// Empty bridges are skipped while the index still advances, so
					// bridgeRotations[i] stays matched to bridge i.
					for (int i = 0; i < bridge.Count; i++)
					{
						if (bridge[i].Count > 0)
						{
							this.bridgeInfill.AddRange(generator.Fill(bridge[i], (float)this.bridgeRotations[i]));
						}
					}
					List<InfillIsland> bridgeFill = this.bridgeInfill;
					if (bridgeFill == null)
					{
						return;
					}
					bridgeFill.ForEach(delegate(InfillIsland p)
					{
						p.SetBridgePaths(p.GetFillPaths());
						p.SetFillPaths(null);
					});
				})
			});
		}

		/// <summary>
		/// Arguments: a plain visible, b visible sum, c bottom, d top, e bridges. Narrow or small
		/// parts of the boundary are taken out of plain visible skin into a small region. When
		/// VT_SmallFeed &gt; 0, small parts of the top skin are split off as well. Returns (small,
		/// visible, sum, top, small top); c is only read.
		/// </summary>
		private Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>> SplitSmallRegions(List<List<LongPair>> a, List<List<LongPair>> b, List<List<LongPair>> c, List<List<LongPair>> d, List<List<List<LongPair>>> e)
		{
			bool splitSmallTop = this.GetConfiguration().VT_SmallFeed > 0f;
			// An opening: the boundary is inset by VS_NarrowSpaceRemovalOffset and grown back by
			// that plus 0.01, which erases strips narrower than about twice the offset (0.3 gives
			// -3,000,000 then +3,100,000). Groups passing IsLargeVisibleArea are the large parts.
			List<List<LongPair>> largeParts = PolygonCleaner.Clean((from pt in GeometryHelper.ToPolygonGroups(GeometryHelper.BuildPolyTree(PolygonExtensions.OffsetPaths(PolygonExtensions.OffsetPaths(this.fillBoundary, (double)(-this.GetConfiguration().VS_NarrowSpaceRemovalOffset * 10000000f), ClipJoinType.Miter), (this.GetConfiguration().VS_NarrowSpaceRemovalOffset + 0.01) * 10000000.0, ClipJoinType.Miter)))
															  where this.IsLargeVisibleArea(pt)
															  select pt).SelectMany((List<List<LongPair>> s) => s).ToList<List<LongPair>>(), this.simplifyDistance, this.contourOffset, false);
			// The small region is the boundary minus the large parts: narrow strips and groups too
			// small in area.
			List<List<LongPair>> visible = PolygonCleaner.Clean(PolygonExtensions.Difference(this.fillBoundary, largeParts, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			// Plain visible loses the small region plus a 100,000-unit (0.01) margin; the small
			// region then loses bottom and top with the same margin.
			a = PolygonCleaner.Clean(PolygonExtensions.Difference(a, PolygonExtensions.OffsetPaths(visible, 100000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			visible = PolygonCleaner.Clean(PolygonExtensions.Difference(visible, PolygonExtensions.OffsetPaths(c, 100000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			visible = PolygonCleaner.Clean(PolygonExtensions.Difference(visible, PolygonExtensions.OffsetPaths(d, 100000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			List<List<LongPair>> smallTop = new List<List<LongPair>>();
			if (splitSmallTop)
			{
				// The same opening is applied to top skin with VT_SmallRemovalOffset; the size
				// test uses the same VS_NarrowSpaceMinimalArea threshold.
				List<List<LongPair>> src = PolygonCleaner.Clean((from pt in GeometryHelper.ToPolygonGroups(GeometryHelper.BuildPolyTree(PolygonExtensions.OffsetPaths(PolygonExtensions.OffsetPaths(d, (double)(-this.GetConfiguration().VT_SmallRemovalOffset * 10000000f), ClipJoinType.Miter), (this.GetConfiguration().VT_SmallRemovalOffset + 0.01) * 10000000.0, ClipJoinType.Miter)))
																 where this.IsLargeTopArea(pt)
																 select pt).SelectMany((List<List<LongPair>> s) => s).ToList<List<LongPair>>(), this.simplifyDistance, this.contourOffset, false);
				smallTop = PolygonCleaner.Clean(PolygonExtensions.Difference(d, src, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
				d = PolygonCleaner.Clean(PolygonExtensions.Difference(d, smallTop, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			}
			// Bridges plus the 0.01 margin are removed from both small regions.
			foreach (List<List<LongPair>> bridgePolygon in e)
			{
				visible = PolygonCleaner.Clean(PolygonExtensions.Difference(visible, PolygonExtensions.OffsetPaths(bridgePolygon, 100000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
				if (splitSmallTop)
				{
					smallTop = PolygonCleaner.Clean(PolygonExtensions.Difference(smallTop, PolygonExtensions.OffsetPaths(bridgePolygon, 100000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
				}
			}
			// Adding both small regions to the sum keeps them out of the invisible area; only
			// after that are they inset by VS_Offset.
			b = PolygonCleaner.Clean(PolygonExtensions.Union(PolygonExtensions.Union(b, visible, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), smallTop, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			visible = PolygonCleaner.Clean(PolygonExtensions.OffsetPaths(visible, (double)(-this.GetConfiguration().VS_Offset * 10000000f), ClipJoinType.Miter), this.simplifyDistance, this.contourOffset, false);
			smallTop = PolygonCleaner.Clean(PolygonExtensions.OffsetPaths(smallTop, (double)(-this.GetConfiguration().VS_Offset * 10000000f), ClipJoinType.Miter), this.simplifyDistance, this.contourOffset, false);
			return new Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>>(visible, a, b, d, smallTop);
		}

		/// <summary>
		/// Arguments: a visible sum, b bottom, c top, d bridges. The invisible area is derived and
		/// stored in visiblePolygonSums, and the rest of the boundary is treated as visible.
		/// Returns (plain visible remainder, bottom, top, sum ∪ remainder).
		/// </summary>
		private Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>> SplitVisibleRegions(List<List<LongPair>> a, List<List<LongPair>> b, List<List<LongPair>> c, List<List<List<LongPair>>> d)
		{
			List<List<LongPair>> invisibleArea = this.fillBoundary;
			invisibleArea = PolygonExtensions.Difference(invisibleArea, PolygonExtensions.OffsetPaths(a, (double)(this.GetConfiguration().OffsetVisibleFirst * 10000000f), ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			// Inset by NarrowSpaceRemovalOffset + IV_ContourOffset, then grown by
			// NarrowSpaceRemovalOffset. The net inset is IV_ContourOffset, and invisible strips
			// narrower than about twice the removal offset vanish (0.5 and 0.1 give -6,000,000
			// then +5,000,000).
			invisibleArea = PolygonExtensions.OffsetPaths(invisibleArea, (double)(-(this.GetConfiguration().NarrowSpaceRemovalOffset + this.GetConfiguration().IV_ContourOffset) * 10000000f), ClipJoinType.Miter);
			invisibleArea = PolygonExtensions.OffsetPaths(invisibleArea, (double)(this.GetConfiguration().NarrowSpaceRemovalOffset * 10000000f), ClipJoinType.Miter);
			// Invisible islands not above NarrowSpaceMinimalArea are dropped, so their area ends
			// up in the visible remainder.
			if (this.GetConfiguration().NarrowSpaceMinimalArea > 0f)
			{
				invisibleArea = PolygonCleaner.Clean((from z in GeometryHelper.ToIslands(GeometryHelper.BuildPolyTree(invisibleArea))
											 where this.IsLargeIsland(z)
											 select z).SelectMany((InfillIsland s) => s.GetPolygons()).ToList<List<LongPair>>(), this.simplifyDistance, this.contourOffset, false);
			}
			this.visiblePolygonSums = invisibleArea;
			// Growing the invisible area back by IV_ContourOffset + 0.01 before subtracting leaves
			// as remainder every part of the boundary that is not invisible.
			List<List<LongPair>> remainder = PolygonExtensions.Difference(this.fillBoundary, PolygonExtensions.OffsetPaths(invisibleArea, (this.GetConfiguration().IV_ContourOffset + 0.01) * 10000000.0, ClipJoinType.Miter), ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
			foreach (List<List<LongPair>> p in d)
			{
				List<List<LongPair>> enlargedBridge = PolygonExtensions.OffsetPaths(p, (double)(this.GetConfiguration().BR_EnlargeOffset * 10000000f), ClipJoinType.Miter);
				c = PolygonExtensions.Difference(c, enlargedBridge, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
				b = PolygonExtensions.Difference(b, enlargedBridge, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
				// The remainder loses the raw bridge, while top and bottom lose the bridge grown
				// by BR_EnlargeOffset.
				remainder = PolygonExtensions.Difference(remainder, p, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd);
				PolygonExtensions.RemoveSmallPolygons(p, 100000.0);
			}
			// Removing top and bottom leaves only plain visible skin in the remainder.
			remainder = PolygonExtensions.DifferenceAll(remainder, new List<List<LongPair>>[]
			{
				c,
				b
			});
			PolygonExtensions.RemoveSmallPolygons(remainder, 100000.0);
			PolygonExtensions.RemoveSmallPolygons(b, 100000.0);
			PolygonExtensions.RemoveSmallPolygons(c, 100000.0);
			// The sum absorbs the remainder so the later invisible step excludes it too.
			a = PolygonCleaner.Clean(PolygonExtensions.Union(a, remainder, ChainJoinMode.EvenOdd, ChainJoinMode.EvenOdd), this.simplifyDistance, this.contourOffset, false);
			return new Tuple<List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>, List<List<LongPair>>>(remainder, b, c, a);
		}

		/// <summary>
		/// Does nothing until GenerateLayer has set layers. SelectPolygons removes the fills it
		/// hands out from the builder's lists, so each fill goes to the first island that holds it,
		/// and a second call finds fewer. Densities for small and small-top lines are computed but
		/// not stored.
		/// </summary>
		public void AssignLayerPolygons(bool skipInnerContour = false)
		{
			if (this.layers != null)
			{
				foreach (InfillIsland s in this.GetLayers())
				{
					double density;
					s.SetTopLines(this.SelectForLayer(this.topInfill, s, skipInnerContour, out density));
					s.SetTopDensity(density);
					s.SetVisibleLines(this.SelectForLayer(this.visibleInfill, s, skipInnerContour, out density));
					s.SetVisibleDensity(density);
					s.SetBottomLines(this.SelectForLayer(this.bottomInfill, s, skipInnerContour, out density));
					s.SetBottomDensity(density);
					s.SetInvisibleLines(this.SelectForLayer(this.invisibleInfill, s, skipInnerContour, out density));
					s.SetInvisibleDensity(density);
					s.SetBridgeLines(this.SelectForLayer(this.bridgeInfill, s, skipInnerContour, out density));
					s.SetBridgeDensity(density);
					s.SetSmallLines(this.SelectForLayer(this.smallInfill, s, skipInnerContour, out density));
					s.SetSmallTopLines(this.SelectForLayer(this.smallTopInfill, s, skipInnerContour, out density));
				}
			}
		}

		/// <summary>
		/// Passes this builder's configuration to SelectPolygons.
		/// </summary>
		public List<ExtrusionLine> SelectForLayer(List<InfillIsland> fills, InfillIsland layer, bool skipInnerContour, out double density)
		{
			return LayerInfillBuilder.SelectPolygons(fills, layer, skipInnerContour, out density, this.GetConfiguration());
		}

		/// <summary>
		/// Arguments: a fills, b island, c skip inner contour, d density, e configuration. Returns
		/// the lines of fills lying in b. A null a gives an empty list with d 0.
		/// </summary>
		public static List<ExtrusionLine> SelectPolygons(List<InfillIsland> a, InfillIsland b, bool c, out double d, Configuration e)
		{
			List<ExtrusionLine> selectedLines = new List<ExtrusionLine>();
			d = 0.0;
			if (a == null)
			{
				return selectedLines;
			}
			List<InfillIsland> matchedFills = new List<InfillIsland>();
			foreach (InfillIsland zp in a)
			{
				// Fills with no lines are never matched but still have their paths merged below.
				if (zp.Fill != null && zp.Fill.Any<ExtrusionLine>())
				{
					bool inHole = false;
					if (b.GetHoles() != null && b.GetHoles().Any<List<LongPair>>())
					{
						foreach (List<LongPair> hole in b.GetHoles())
						{
							// A fill's position is the start of its first line; if that point lies
							// in any hole of b, the fill is rejected.
							if (LayerInfillBuilder.IsPointInPolygon(zp.Fill.First<ExtrusionLine>().StartPoint, hole))
							{
								inHole = true;
							}
						}
					}
					if (LayerInfillBuilder.IsPointInPolygon(zp.Fill.First<ExtrusionLine>().StartPoint, b.GetOuterPolygon()) && !inHole)
					{
						matchedFills.Add(zp);
						// An inner contour is built only when c is false,
						// EnableVisibleDefInnerContour is on, the island is not small and
						// PRINT_DISABLE_SECOND_OFFSET is off; its lines come before the fill
						// lines.
						if (!c && e.EnableVisibleDefInnerContour && !b.IsSmall && !e.PRINT_DISABLE_SECOND_OFFSET)
						{
							zp.BuildInnerContour();
							selectedLines.AddRange(zp.GetInnerContour());
						}
						selectedLines.AddRange(zp.Fill);
						// d ends as the density of the last matched fill, 0 if none matched.
						d = zp.GetInfillDensity();
					}
				}
				// For every fill in a, matched or not, its four kinds of paths are merged into b
				// on parallel tasks, each task touching a different slot of b.
				Task.WaitAll(new Task[]
				{
					Task.Factory.StartNew(delegate()
					{
						b.SetVisiblePaths(LayerInfillBuilder.MergeContours(b.GetVisiblePaths(), zp.GetVisiblePaths(), new Predicate<LongPair>(b.ContainsPoint)));
					}),
					Task.Factory.StartNew(delegate()
					{
						b.SetTopPaths(LayerInfillBuilder.MergeContours(b.GetTopPaths(), zp.GetTopPaths(), new Predicate<LongPair>(b.ContainsPoint)));
					}),
					Task.Factory.StartNew(delegate()
					{
						b.SetBottomPaths(LayerInfillBuilder.MergeContours(b.GetBottomPaths(), zp.GetBottomPaths(), new Predicate<LongPair>(b.ContainsPoint)));
					}),
					Task.Factory.StartNew(delegate()
					{
						b.SetInvisiblePaths(LayerInfillBuilder.MergeContours(b.GetInvisiblePaths(), zp.GetInvisiblePaths(), new Predicate<LongPair>(b.ContainsPoint)));
					})
				});
			}
			// Matched fills are removed only after the loop, since removing from a during foreach
			// would throw InvalidOperationException.
			foreach (InfillIsland o in matchedFills)
			{
				a.Remove(o);
			}
			return selectedLines;
		}

		/// <summary>
		/// Appends to a, in place, each non-empty path of b whose first point passes c, creating a
		/// when it is null. Returns a untouched, possibly null, when b is null or holds only empty
		/// paths.
		/// </summary>
		private static List<List<LongPair>> MergeContours(List<List<LongPair>> a, List<List<LongPair>> b, Predicate<LongPair> c)
		{
			if (b == null || !b.Any((List<LongPair> s) => s.Count > 0))
			{
				return a;
			}
			if (a == null)
			{
				a = new List<List<LongPair>>();
			}
			foreach (List<LongPair> list in b)
			{
				if (list.Count > 0 && c(list.First<LongPair>()))
				{
					a.Add(list);
				}
			}
			return a;
		}

		/// <summary>
		/// Even-odd ray test. The point is scaled by 10,000,000 and truncated to long, and each
		/// edge that straddles its Y and meets that horizontal line at or right of its X flips the
		/// result. Straddling guarantees the two Y values differ, so the division is never by zero.
		/// An empty polygon gives false.
		/// </summary>
		public static bool IsPointInPolygon(Point3 point, List<LongPair> polygon)
		{
			bool inside = false;
			int count = polygon.Count;
			long x = (long)(point.X * 10000000.0);
			long y = (long)(point.Y * 10000000.0);
			int i = 0;
			int index = count - 1;
			while (i < count)
			{
				LongPair current = polygon[i];
				LongPair previous = polygon[index];
				// Example: square 0..10,000,000 and point (0.5, 0.5) scaled to 5,000,000. The left
				// edge crosses at x 0 (no flip), the right edge at 10,000,000 (flip), so the
				// result is inside.
				if (current.Y >= y != previous.Y >= y && x <= (previous.X - current.X) * (y - current.Y) / (previous.Y - current.Y) + current.X)
				{
					inside = !inside;
				}
				index = i++;
			}
			return inside;
		}

		private bool IsLargeVisibleArea(List<List<LongPair>> a)
		{
			// Threshold is VS_NarrowSpaceMinimalArea times 10^14 square units, so 0.5 gives 5e13;
			// only strictly larger groups pass.
			return GeometryHelper.Area(a) > this.GetConfiguration().VS_NarrowSpaceMinimalArea * 10000000f * 10000000f;
		}

		private bool IsLargeTopArea(List<List<LongPair>> a)
		{
			// Uses the same VS_NarrowSpaceMinimalArea threshold as IsLargeVisibleArea.
			return GeometryHelper.Area(a) > this.GetConfiguration().VS_NarrowSpaceMinimalArea * 10000000f * 10000000f;
		}

		private bool IsLargeIsland(InfillIsland a)
		{
			// Island area against NarrowSpaceMinimalArea times 10^14; equal areas fail.
			return a.Area() > this.GetConfiguration().NarrowSpaceMinimalArea * 10000000f * 10000000f;
		}
	}
}
