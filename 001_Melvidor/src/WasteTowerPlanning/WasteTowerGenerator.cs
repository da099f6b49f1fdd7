/*
 * Chooses where a rectangular purge tower of the configured size sits on the build platform, then
 * prints it as crosshatch lines. Placement runs once, in the public constructor.
 * PlanTowerPlacement either takes a fixed configured center or derives one from the bounds of the
 * per-layer patch polygons; if that fails, FindTowerPosition scans along the back edge.
 * TryPlaceTower stores the result as the tower center, and the constructor then splits parallel
 * lines into four groups. Per layer, ApplyZoom pulls groups from EnumerateTowerSegments and sends
 * them to the writer, while a shared PlanningState records which extruder has already printed its
 * group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Slicing.Session;
using PolygonPaths;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using LongGeometry;
using Printing.Enums;
using Printing.Extrusion;
using Printing.Sections;
using PolygonSets;
using ViewportSettings;
using Melvidor.Data;
using Melvidor.PrintFeatures;

namespace WasteTowerPlanning
{
	/// <summary>
	/// Polygon coordinates are longs scaled by 1e7 from the double values used for the tower center
	/// and sizes, so each conversion below multiplies or divides by that factor.
	/// </summary>
	public class WasteTowerGenerator : IViewportSettings
	{
		/// <summary>
		/// Each group holds every other line of one direction. firstLines and secondLines take the
		/// even and odd vertical lines, thirdLines and fourthLines the even and odd horizontal
		/// lines, so each group has a pitch of twice LineSpacing.
		/// </summary>
		private readonly List<PathSegment> firstLines = new List<PathSegment>();
		private readonly List<PathSegment> secondLines = new List<PathSegment>();
		private readonly List<PathSegment> thirdLines = new List<PathSegment>();
		private readonly List<PathSegment> fourthLines = new List<PathSegment>();

		protected ISlicingSession printerContext;

		protected Melvidor.Configuration.Configuration configuration;

		public double OffsetX => printerContext.Configuration.ES_WasteTowerSizeX;

		/// <summary>
		/// TryPlaceTower copies this from the configuration, and DoubleExtruderPositionsXY may
		/// overwrite it afterwards.
		/// </summary>
		public double OffsetY { get; set; }

		/// <summary>
		/// Holds the tower center X, which TryPlaceTower sets from the planned point divided by
		/// 1e7; Rotation holds center Y the same way.
		/// </summary>
		public double Zoom { get; private set; }

		public double Rotation { get; private set; }

		/// <summary>
		/// True only when the center came from the configured fixed position in
		/// DoubleExtruderPositionsXY.
		/// </summary>
		public bool IsLocked { get; private set; }

		public double LineSpacing => printerContext.Configuration.ES_WasteTowerOffset;

		/// <summary>
		/// A subclass using this constructor gets no placement and empty line groups unless it
		/// calls TryPlaceTower itself.
		/// </summary>
		protected WasteTowerGenerator(ISlicingSession session)
		{
			printerContext = session;
			configuration = printerContext.Configuration;
		}

		public WasteTowerGenerator(ICollection<PolygonSet> wastetowerPatch, ICollection<PolygonSet> wastetowerSupportPatch, ISlicingSession session)
			: this(session)
		{
			// Placement must succeed before any line is built, because every line coordinate is
			// derived from Zoom and Rotation.
			if (TryPlaceTower(wastetowerPatch, wastetowerSupportPatch) == false)
			{
				throw new TowerPlacementException();
			}

			// 生成waste tower的交叉线
			for (int i = 0; i < OffsetX / LineSpacing; i++)
			{
				// The line count is the ceiling of OffsetX / LineSpacing, starting at the left
				// edge. E.g. OffsetX 10 and LineSpacing 2 give i = 0..4 with x at center -5, -3,
				// -1, +1, +3; i 0, 2, 4 go to firstLines and 1, 3 to secondLines.
				double x = Zoom + i * LineSpacing - OffsetX / 2;
				// Each vertical line spans the full tower depth, from the front edge to the back
				// edge at that x.
				PathSegment line = new PathSegment(new Point3(x, Rotation - OffsetY / 2, 0), new Point3(x, Rotation + OffsetY / 2, 0), ExtrusionRole.Wall);

				if (i % 2 == 0)
				{
					firstLines.Add(line);
				}
				else
				{
					secondLines.Add(line);
				}
			}

			for (int j = 0; j < OffsetY / LineSpacing; j++)
			{
				// Horizontal lines start at the back edge and step toward the front, so j = 0 lies
				// at center Y + OffsetY / 2.
				double y = Rotation - j * LineSpacing + OffsetY / 2;
				PathSegment line = new PathSegment(new Point3(Zoom - OffsetX / 2, y, 0), new Point3(Zoom + OffsetX / 2, y, 0), ExtrusionRole.Wall);

				if (j % 2 == 0)
				{
					thirdLines.Add(line);
				}
				else
				{
					fourthLines.Add(line);
				}
			}

			// 每组中隔一条线反向
			List<List<PathSegment>> lines = new List<List<PathSegment>>(4)
			{
				firstLines,
				secondLines,
				thirdLines,
				fourthLines
			};
			// Reversing indices 0, 2, 4 of each group makes successive lines in a group run in
			// opposite directions, so each line starts on the side where the previous one ended.
			foreach (var lns in lines)
			{
				for (int i = 0; i < lns.Count; i += 2)
				{
					lns[i].Reverse();
				}
			}
		}


		protected bool TryPlaceTower(ICollection<PolygonSet> wastetowerPatch, ICollection<PolygonSet> wastetowerSupportPatch)
		{
			// OffsetY is reset before planning because FindTowerPosition and the footprint read
			// it, and DoubleExtruderPositionsXY may change it during planning.
			OffsetY = printerContext.Configuration.ES_WasteTowerSizeY;

			// Cleared here so that only a fixed configured center chosen in this run leaves it
			// set.
			IsLocked = false;

			LongPair? intersection = PlanTowerPlacement(wastetowerPatch, wastetowerSupportPatch);
			if (!intersection.HasValue) return false;

			Zoom = intersection.Value.First / 10000000.0;
			Rotation = intersection.Value.Second / 10000000.0;

			return true;
		}

		/// <summary>
		/// Collects the bounds of all points in the layer patches
		/// </summary>
		/// <param name="minPoint"></param>
		/// <param name="maxPoint"></param>
		/// <param name="maxMinPoint"></param>
		/// <param name="layerPatch"></param>
		protected void AccumulateBounds(ref LongPair minPoint, ref LongPair maxPoint, ref long maxMinPoint, IEnumerable<PolygonSet> layerPatch)
		{
			// Bounds are passed by ref, so two calls build one box over both patch collections; a
			// null collection or set leaves them as they were.
			if (null == layerPatch) return;

			foreach (PolygonSet PatchPolygonCollection in layerPatch)
			{
				if (null == PatchPolygonCollection) continue;

				foreach (Polygon2 polygon in PatchPolygonCollection)
				{
					foreach (LongPair polygonPoint in polygon)
					{
						minPoint.First = Math.Min(minPoint.First, polygonPoint.First);
						minPoint.Second = Math.Min(minPoint.Second, polygonPoint.Second);

						maxPoint.First = Math.Max(maxPoint.First, polygonPoint.First);

						if (polygonPoint.Second > maxPoint.Second)
						{
							maxPoint.Second = polygonPoint.Second;
							// Records the X of the point with the largest Y; because the test is
							// strict, on ties the first such point found keeps its X.
							maxMinPoint = polygonPoint.First;
						}
					}
				}
			}
		}

		protected LongPair? FindTowerPosition(PolygonSet ZigZagPolygon, PolygonSet supportPolygon, Polygon2 TowerBasePolygon)
		{
			// A dual platform width, when present, replaces the build platform X as the width to
			// scan.
			double? printerWidth = printerContext.Printer.DualPlatformWidth;
			double printerSizeX = printerWidth ?? printerContext.Printer.BuildPlatform().X;
			// Counts the 0.25-unit steps (2.5e6 scaled) on each side of the center that keep the
			// tower on the platform. E.g. width 200 and OffsetX 10 give (190 * 1e7 / 2.5e6) / 2 =
			// 380 steps, reaching 95 either side.
			var offsetPointModelX = (long)((printerSizeX - OffsetX) * 1e7 / 2.5e6) / 2;

			// This scratch rectangle is reused for every candidate and its four corners are
			// overwritten from TowerBasePolygon, which therefore needs at least four points.
			var checkpoint = new PolygonSet(0)
			{
				new Polygon2(0)
				{
					default(LongPair),
					default(LongPair),
					default(LongPair),
					default(LongPair)
				}
			};

			// Candidates start at the platform's X center. Y is fixed so the tower's back edge
			// sits LineSpacing in front of the platform's back edge.
			var x = (long)(printerSizeX * 1e7) / 2;
			var y = (long)((printerContext.Printer.BuildPlatform().Y - OffsetY / 2 - LineSpacing) * 1e7);

			for (var i = 0; i < offsetPointModelX; i++)
				for (var j = -1; j < 2; j += 2)
				{
					// j = -1 then +1 alternates left and right while i walks outward, so the spot
					// nearest the middle wins; i = 0 tests the center twice.
					long dx = x + j * (i * 2500000L);

					for (int k = 0; k < checkpoint[0].Count; k++)
					{
						checkpoint[0][k] = new LongPair(TowerBasePolygon[k].First + dx, TowerBasePolygon[k].Second + y);
					}

					// support polygon may empty
					if (supportPolygon != null)
					{
						// With a support outline given, a candidate is kept only when
						// PolygonExtensions.Union of it and that outline yields a non-empty
						// polygon.
						bool supportIntersect = PolygonExtensions.Union(checkpoint, supportPolygon, Clipper2Lib.FillRule.NonZero).Any(cp => cp.Any());

						if (!supportIntersect) continue;
					}

					// The first candidate whose result with ZigZagPolygon holds no non-empty
					// polygon is returned as the tower center in scaled coordinates.
					if (!PolygonExtensions.Union(checkpoint, ZigZagPolygon, Clipper2Lib.FillRule.NonZero).Any(cp => cp.Any()))
					{
						var maxMinPoint = new LongPair()
						{
							First = dx,
							Second = y,
						};
						return maxMinPoint;
					}
				}
			// Null when every candidate fails, so PlanTowerPlacement moves on to its next
			// fallback.
			return null;

		}

		protected LongPair? PlanTowerPlacement(ICollection<PolygonSet> WasteTowerPatch, ICollection<PolygonSet> wastetowerSupportPatch)
		{
			LongPair maxMinPoint = new LongPair();
			var minPoint = new LongPair(long.MaxValue, long.MaxValue);
			var maxPoint = new LongPair(long.MinValue, long.MinValue);
			var maxMinPointX = 0L;

			// A single shared tower skips all geometry and uses the configured center, which also
			// sets IsLocked.
			if (configuration.SingleWasteTowerForCombiningZCodes)
			{
				maxMinPoint = DoubleExtruderPositionsXY();
				return maxMinPoint;
			}

			// get max & min point
			AccumulateBounds(ref minPoint, ref maxPoint, ref maxMinPointX, WasteTowerPatch);
			AccumulateBounds(ref minPoint, ref maxPoint, ref maxMinPointX, wastetowerSupportPatch);


			double? printerWidth = printerContext.Printer.DualPlatformWidth;
			double printerSizeX = printerWidth ?? printerContext.Printer.BuildPlatform().X;

			// The gap kept between the parts and the tower is RB_RG_Enlarge + 1 for metal profiles
			// and LineSpacing otherwise.
			double enlarge = printerContext.Settings.PrintingProfile.IsMetal ? configuration.RB_RG_Enlarge + 1f : LineSpacing;

			// Quick path when the highest patch point leaves room behind it for the tower plus two
			// gaps. E.g. platform Y 200, OffsetY 20 and enlarge 2 need max Y below 176. If no
			// point was found, maxPoint.Second is still long.MinValue and this path is taken.
			if (maxPoint.Second < (printerContext.Printer.BuildPlatform().Y - OffsetY - enlarge * 2) * 1e7)
			{
				// These limits keep the center LineSpacing * 2 plus half the tower from either
				// side. The cast to long happens before scaling, so each limit is a whole unit
				// times 1e7.
				long xLimitMax = (long)(printerSizeX - LineSpacing * 2 - OffsetX / 2) * 10000000L;
				long xLimitMin = (long)(LineSpacing * 2 + OffsetX / 2) * 10000000L;
				if (maxMinPointX > xLimitMax)
				{
					maxMinPointX = xLimitMax;
				}
				else
				{
					if (maxMinPointX < xLimitMin)
					{
						maxMinPointX = xLimitMin;
					}
				}

				maxMinPoint.First = maxMinPointX;
				// Centers the tower behind the highest point. Continuing the example, max Y 150
				// gives 150 + 10 + 4 = 164, so the tower spans 154 to 174 with 2 * enlarge clear
				// below it.
				maxMinPoint.Second = maxPoint.Second + (long)(OffsetY * 1e7 / 2) + (long)(enlarge * 2 * 1e7);
				var size = (long)((OffsetX / 2 + 0.5) * 1e7);

				// A second clamp keeps at least 0.5 between the tower's sides and the platform's
				// sides.
				maxMinPoint.First = Math.Max(maxMinPoint.First, size);
				maxMinPoint.First = Math.Min(maxMinPoint.First, (long)((printerSizeX - OffsetX / 2 - 0.5) * 1e7));

				return maxMinPoint;
			}


			// This band across the full width covers the back strip of depth OffsetY + 2 *
			// LineSpacing. The scan in FindTowerPosition places the tower inside it, with
			// LineSpacing to spare front and back.
			var WasteTowerPatchPolygon = new PolygonSet(0)
			{
				new Polygon2(0)
				{
					new LongPair(0.0, printerContext.Printer.BuildPlatform().Y * 1e7),
					new LongPair(printerSizeX * 1e7, printerContext.Printer.BuildPlatform().Y * 1e7),
					new LongPair(printerSizeX * 1e7, (printerContext.Printer.BuildPlatform().Y - OffsetY - LineSpacing * 2) * 1e7),
					new LongPair(0.0, (printerContext.Printer.BuildPlatform().Y - OffsetY - LineSpacing * 2) * 1e7)
				}
			};

			// Starts empty and is folded through PolygonExtensions.Intersect with only the first
			// layer of each collection. The support outlines tested below are built from it.
			var WasteTowerPatchCollection = new PolygonSet(0);
			if (WasteTowerPatch != null && WasteTowerPatch.Any())
			{
				WasteTowerPatchCollection = PolygonExtensions.Intersect(WasteTowerPatchCollection, WasteTowerPatch.First(), Clipper2Lib.FillRule.NonZero);
			}
			if (wastetowerSupportPatch != null && wastetowerSupportPatch.Any())
			{
				WasteTowerPatchCollection = PolygonExtensions.Intersect(WasteTowerPatchCollection, wastetowerSupportPatch.First(), Clipper2Lib.FillRule.NonZero);
			}

			var coolingTowerEmptyCount = 0;
			var check = 0;
			// Without a cooling tower, only layers up to the last support layer that has a real
			// polygon (more than two points) are considered; a null wastetowerSupportPatch counts
			// as empty.
			if (!printerContext.Settings.CoolingTower)
			{
				foreach (var polygonSet in wastetowerSupportPatch ?? Enumerable.Empty<PolygonSet>())
				{
					if (polygonSet.Any())
					{
						// Later layers overwrite the index, so the last qualifying layer remains;
						// if none qualifies it stays 0 and only the first layer is used.
						if (polygonSet.Any(cp => cp.Count > 2))
							coolingTowerEmptyCount = check;
					}
					check++;
				}
			}
			else
			{
				// With a cooling tower, every layer of WasteTowerPatch is considered.
				coolingTowerEmptyCount = WasteTowerPatch.Count - 1;
			}

			// Both lists are cut to the same first coolingTowerEmptyCount + 1 layers; a null
			// support collection becomes an empty list.
			var NormalWasteTowerPatch = WasteTowerPatch.Take(coolingTowerEmptyCount + 1).ToList();
			var supportWasteTower = wastetowerSupportPatch?.Take(coolingTowerEmptyCount + 1).ToList() ?? new List<PolygonSet>();

			var WasteTowerPatchForWasteTowerSize = new PolygonSet(0);

			// Each non-null layer is combined with the band through Union and folded into one
			// region with Intersect; null layers are skipped.
			for (int i = 0; i < NormalWasteTowerPatch.Count; i++)
			{
				if (NormalWasteTowerPatch[i] != null)
				{
					WasteTowerPatchForWasteTowerSize = PolygonExtensions.Intersect(WasteTowerPatchForWasteTowerSize,
						PolygonExtensions.Union(NormalWasteTowerPatch[i], WasteTowerPatchPolygon, Clipper2Lib.FillRule.NonZero), Clipper2Lib.FillRule.NonZero);

				}
			}

			for (int i = 0; i < supportWasteTower.Count; i++)
			{
				if (supportWasteTower[i] != null)
				{
					WasteTowerPatchForWasteTowerSize = PolygonExtensions.Intersect(WasteTowerPatchForWasteTowerSize,
						PolygonExtensions.Union(supportWasteTower[i], WasteTowerPatchPolygon, Clipper2Lib.FillRule.NonZero), Clipper2Lib.FillRule.NonZero);
				}
			}

			// Buffers the folded region round by LineSpacing, combines it again with the band,
			// then offsets it by 2e6 (0.2 units) to give the region passed as ZigZagPolygon.
			WasteTowerPatchForWasteTowerSize = GeometryExtensions.OffsetBy(
				PolygonExtensions.Union(PolygonExtensions.BufferRound(WasteTowerPatchForWasteTowerSize, LineSpacing * 1e7, 2e6), WasteTowerPatchPolygon, Clipper2Lib.FillRule.NonZero),
				2e6, 2e6, false);


			// The tower footprint is centered on the origin in scaled coordinates;
			// FindTowerPosition translates it to each candidate.
			var towerBasePolygonPositiveDirection = new Polygon2(0)
			{
				new LongPair(-0.5 * OffsetX * 1e7,  0.5 * OffsetY * 1e7),
				new LongPair(0.5 * OffsetX * 1e7,  0.5 * OffsetY * 1e7),
				new LongPair(0.5 * OffsetX * 1e7, -0.5 * OffsetY * 1e7),
				new LongPair(-0.5 * OffsetX * 1e7, -0.5 * OffsetY * 1e7)
			};
			// The first attempt's support outline is grown by 95% of RS_Enlarge. The second uses
			// 95% of RB_RG_Enlarge, and the third drops the support test by passing null.
			var outlineTower = PolygonExtensions.BufferRound(WasteTowerPatchCollection, printerContext.Configuration.RS_Enlarge * 0.95 * 1e7, 2e6);
			outlineTower = PolygonExtensions.Union(outlineTower, WasteTowerPatchPolygon, Clipper2Lib.FillRule.NonZero);

			var intersectionMax = FindTowerPosition(WasteTowerPatchForWasteTowerSize, outlineTower, towerBasePolygonPositiveDirection);

			if (intersectionMax.HasValue)
			{
				return intersectionMax.Value;
			}

			var outlineTower2 = PolygonExtensions.BufferRound(WasteTowerPatchCollection, printerContext.Configuration.RB_RG_Enlarge * 0.95 * 1e7, 2e6);
			outlineTower2 = PolygonExtensions.Union(outlineTower2, WasteTowerPatchPolygon, Clipper2Lib.FillRule.NonZero);

			intersectionMax = FindTowerPosition(WasteTowerPatchForWasteTowerSize, outlineTower2, towerBasePolygonPositiveDirection);

			if (intersectionMax.HasValue)
			{
				return intersectionMax.Value;
			}

			intersectionMax = FindTowerPosition(WasteTowerPatchForWasteTowerSize, null, towerBasePolygonPositiveDirection);
			if (intersectionMax.HasValue)
			{
				return intersectionMax.Value;
			}

			// Non-dual profiles have no further fallback, so this null makes TryPlaceTower fail
			// and the constructor throw.
			if (!printerContext.Settings.PrintingProfile.IsDual) return null;

			maxMinPoint = DoubleExtruderPositionsXY();

			// DoubleExtruderPositionsXY has just set OffsetY to 16 on this model, so the footprint
			// is rebuilt with the new depth.
			if (printerContext.Printer.GetPrinterModel() == Melvidor.Printers.Enums.PrinterModel.Endureal)
			{
				towerBasePolygonPositiveDirection = new Polygon2(0)
				{
					new LongPair(-0.5 * OffsetX * 1e7,  0.5 * OffsetY * 1e7),
					new LongPair(0.5 * OffsetX * 1e7,  0.5 * OffsetY * 1e7),
					new LongPair(0.5 * OffsetX * 1e7, -0.5 * OffsetY * 1e7),
					new LongPair(-0.5 * OffsetX * 1e7, -0.5 * OffsetY * 1e7)
				};
			}

			// Moves the footprint onto the configured center before testing it against the region.
			for (var i = 0; i < towerBasePolygonPositiveDirection.Count; i++)
			{
				towerBasePolygonPositiveDirection[i] =
					new LongPair(towerBasePolygonPositiveDirection[i].First + maxMinPoint.First,
					 towerBasePolygonPositiveDirection[i].Second + maxMinPoint.Second);
			}

			var decWasteTowerPatchPolygon = PolygonExtensions.Union(new PolygonSet(0)
			{
				towerBasePolygonPositiveDirection
			}, WasteTowerPatchForWasteTowerSize, Clipper2Lib.FillRule.NonZero);

			// The configured center is accepted only when the result is empty; otherwise an
			// exception carrying a marker in Data is thrown instead of returning null.
			if (!decWasteTowerPatchPolygon.Any(cp => cp.Any()))
			{
				return maxMinPoint;
			}
			else
			{
				throw new Exception("Unexpected Behaviour in Skies Calculation")
				{
					Data =
					{
						{"Z-Code WasteTower is far away from Y-Code with EXTENDED logic",true}
					}
				};
			}
		}

		/// <summary>
		/// Runs after TryPlaceTower has set OffsetY, so the override to 16 for the checked model is
		/// the value that stays.
		/// </summary>
		private LongPair DoubleExtruderPositionsXY()
		{
			var resultPoint = new LongPair
			{
				First = (long)(printerContext.Configuration.ES_WasteTowerCenterX * 1e7f),
				Second = (long)(printerContext.Configuration.ES_WasteTowerCenterY * 1e7f)
			};
			IsLocked = true;
			if (printerContext.Printer.GetPrinterModel() == Melvidor.Printers.Enums.PrinterModel.Endureal)
			{
				OffsetY = 16;
			}
			return resultPoint;
		}

		/// <summary>
		/// Even layers use the vertical groups and odd layers the horizontal ones, so the direction
		/// alternates per layer. Being an iterator, nothing runs and no flag is set until the
		/// caller enumerates.
		/// </summary>
		public virtual IEnumerable<PathSegment> EnumerateTowerSegments(float layerZ, int layer, int? extruderNumber, PlanningState state)
		{
			List<PathSegment> firstGroup;
			List<PathSegment> secondGroup;
			if (layer % 2 == 0)
			{
				firstGroup = firstLines;
				secondGroup = secondLines;
			}
			else
			{
				firstGroup = thirdLines;
				secondGroup = fourthLines;
			}

			if (extruderNumber.HasValue)
			{
				// Extruder 0 gets the first group until firstExtruderDone is set. Any other
				// extruder, and extruder 0 after that, gets the second group.
				List<PathSegment> lines = !state.firstExtruderDone && extruderNumber == 0 ? firstGroup : secondGroup;
				foreach (PathSegment line in lines)
				{
					yield return line;
				}

				// These flags are set only after the caller reads past the last line, since they
				// follow the yields.
				if (extruderNumber == 0)
				{
					state.firstExtruderDone = true;
				}
				else
				{
					state.otherExtruderDone = true;
				}
				yield break;
			}

			// With no extruder given, the groups whose flags are still clear are yielded and no
			// flag changes.
			if (!state.firstExtruderDone)
			{
				foreach (PathSegment line in firstGroup)
				{
					yield return line;
				}
			}

			if (!state.otherExtruderDone)
			{
				foreach (PathSegment line in secondGroup)
				{
					yield return line;
				}
			}
		}

		/// <summary>
		/// Margin is added after scaling, so it is in scaled units and grows the footprint equally
		/// on every side.
		/// </summary>
		public Polygon2 GetSnapshot(long margin)
		{
			return new Polygon2(0)
			{
				new LongPair((Zoom + OffsetX / 2) * 1e7 + margin, (Rotation + OffsetY / 2) * 1e7 + margin),
				new LongPair((Zoom + OffsetX / 2) * 1e7 + margin, (Rotation - OffsetY / 2) * 1e7 - margin),
				new LongPair((Zoom - OffsetX / 2) * 1e7 - margin, (Rotation - OffsetY / 2) * 1e7 - margin),
				new LongPair((Zoom - OffsetX / 2) * 1e7 - margin, (Rotation + OffsetY / 2) * 1e7 + margin)
			};
		}

		public void ApplyZoom(float layerZ, int layer, int? extruderNumber, PlanningState state)
		{
			// The iterator captures extruderNumber as passed, possibly null, before the next lines
			// replace null with the active extruder, so group choice and flags follow the original
			// argument.
			IEnumerable<PathSegment> crosshatchLines = EnumerateTowerSegments(layerZ, layer, extruderNumber, state);
			bool first = true;

			extruderNumber = extruderNumber ?? state.writer.GetActiveExtruder();
			ContourType WasteTowerFeatureType = extruderNumber == configuration.ES_ExtruderNrModel ? ContourType.WasteTowerModel : ContourType.WasteTowerSupport;

			state.writer.SendExtruderStatus(SectionKind.WasteTowerStart);
			state.writer.SendRawCommand("Crosshatch WasteTower Print start");

			foreach (PathSegment crosshatchLine in crosshatchLines)
			{
				// A ready extruder jumps straight to the line start. Otherwise only the first line
				// gets retract, lift, travel, lower and re-prime; later lines travel only when the
				// cursor is not already at their start.
				if (state.writer.IsExtruderReady())
				{
					state.writer.JumpTo(crosshatchLine.StartPoint, layerZ, extruderNumber);
					first = false;

				}
				else if (first)
				{
					state.writer.Retract();
					state.writer.MoveIdle(null, null, layerZ + configuration.R_LiftZHeight);
					state.writer.MoveIdle(crosshatchLine.StartPoint.X, crosshatchLine.StartPoint.Y, layerZ + configuration.R_LiftZHeight);
					state.writer.MoveIdle(null, null, layerZ);

					int forwardSpeed = extruderNumber == configuration.ES_ExtruderNrModel ? configuration.R_ForwardSpeed : configuration.R_ForwardSupportSpeed;
					float forwardLength = extruderNumber == configuration.ES_ExtruderNrModel ? configuration.R_ForwardWasteTower : configuration.R_ForwardSupportWasteTower;
					state.writer.ExtrudeBy(
						forwardSpeed,
						forwardLength,
						ContourType.RetractionForward);

					first = false;
				}
				else if (state.writer.Cursor != crosshatchLine.StartPoint)
				{
					state.writer.MoveIdle(crosshatchLine.StartPoint.X, crosshatchLine.StartPoint.Y, layerZ);
				}

				float contourFeed = extruderNumber == configuration.ES_ExtruderNrModel ? configuration.FL_ContourFeed : configuration.FL_SupportFeed;


				// Layer 0 uses the plain contour or support feed; later layers take the feed of
				// the tower feature type.
				float feedRate = layer == 0 ? contourFeed : PrintFeatureExtensions.GetFeed(WasteTowerFeatureType, configuration);

				// The running total grows on both branches below, even when only this line's
				// amount is sent.
				state.writer.ExtrusionLength += crosshatchLine.Length() * feedRate;

				int value = PrintFeatureExtensions.GetSpeed(WasteTowerFeatureType, configuration);

				// A busy printer receives only this line's extrusion amount; otherwise the running
				// total is sent.
				if (state.writer.IsPrinterBusy())
				{
					state.writer.SendMove(
						crosshatchLine.EndPoint.X,
						crosshatchLine.EndPoint.Y,
						null,
						value,
						crosshatchLine.Length() * feedRate,
						WasteTowerFeatureType,
						null,
						null,
						null,
						null,
						null,
						null,
						1);
				}
				else
				{
					state.writer.SendMove(
						crosshatchLine.EndPoint.X,
						crosshatchLine.EndPoint.Y,
						null,
						value,
						state.writer.ExtrusionLength,
						WasteTowerFeatureType,
						null,
						null,
						null,
						null,
						null,
						null,
						1);
				}

				// Lets the next line skip its travel move when it starts where this one ended.
				state.writer.Cursor = new Point3(crosshatchLine.EndPoint.X, crosshatchLine.EndPoint.Y, layerZ);
			}
			state.writer.SendExtruderStatus(SectionKind.WasteTowerEnd);
			state.writer.SendRawCommand("Crosshatch WasteTower Print end");
		}

		/// <summary>
		/// Sums the lengths of all four groups, both orientations, and divides by
		/// ES_WasteTowerSpeedSupport / 60. E.g. a total of 400 at 1200 gives 400 / 20 = 20. The
		/// configuration used is the parameter, not the field.
		/// </summary>
		public virtual float ComputeScale(Melvidor.Configuration.Configuration configuration)
		{
			return (float)((firstLines.Sum(p => p.StartPoint.Distance(p.EndPoint)) + secondLines.Sum(p => p.StartPoint.Distance(p.EndPoint)) + thirdLines.Sum(p => p.StartPoint.Distance(p.EndPoint)) + fourthLines.Sum(p => p.StartPoint.Distance(p.EndPoint))) / (configuration.ES_WasteTowerSpeedSupport / 60d));
		}

		/// <summary>
		/// Thrown by the public constructor when no placement is found.
		/// </summary>
		public class TowerPlacementException : Exception
		{
			public TowerPlacementException()
			{
			}
		}

		/// <summary>
		/// Carries the writer and the flags between calls of EnumerateTowerSegments and ApplyZoom;
		/// a new instance starts with both flags false.
		/// </summary>
		public class PlanningState
		{
			public PrinterControl.PrinterController writer;

			public bool firstExtruderDone;

			public bool otherExtruderDone;

			public PlanningState(PrinterControl.PrinterController writer)
			{
				this.writer = writer;
			}
		}
	}
}
