using System;
using System.Linq;
using System.Collections.Generic;
using PolygonSets;
using PolygonPaths;
using App.Slicing.Session;
using Melvidor.Configuration;
using Printing.Enums;
using NestingFill;
using PathOffsetting;
using PathSubdivision;
using LongGeometry.Segments;

namespace PrintInfill
{
	public class InfillGenerator : ContourSlicing.SliceLayer
    {
		public InfillGenerator(int layerIndex, float height, PolygonSet outline, Configuration configuration) : base(layerIndex, height, outline, configuration) {}
		public InfillGenerator(int layerIndex, float height, Configuration configuration) : base(layerIndex, height, configuration) {}

		public void GenerateInfill(PolygonSet infillLayers, ISlicingSession session)
		{
			// Calculate infill orientation angles
			float angle = (GetLayerIndex() % 2 == 1) ? GetLayerSettings().VDB_InfillRotate : GetLayerSettings().VDB_InfillRotate - 90;
			float topSurfaceAngle;

			if (session.Settings.PrintingProfile.IsMetal && session.Settings.InfillDensity == 100)
			{
				// Metal profiles at 100% density cycle top fill through four angles, -90, -45, 0
				// and +45 from the configured rotation, repeating every four layers.
				// GetLayerIndex() % 4 only reaches the throw for a negative layer index.
				topSurfaceAngle = (GetLayerIndex() % 4) switch
				{
					0 => GetLayerSettings().VT_InfillRotate - 90,
					1 => GetLayerSettings().VT_InfillRotate - 45,
					2 => GetLayerSettings().VT_InfillRotate,
					3 => GetLayerSettings().VT_InfillRotate + 45,
					_ => throw new ArgumentException(),
				};
			}
			else
			{
				topSurfaceAngle = (GetLayerIndex() % 2 == 1) ? GetLayerSettings().VT_InfillRotate : GetLayerSettings().VT_InfillRotate - 90;
			}

			float bottomSurfaceAngle = (GetLayerIndex() % 2 == 1) ? GetLayerSettings().VB_InfillRotate : GetLayerSettings().VB_InfillRotate - 90;
			float invisibleInfillAngle = (GetLayerIndex() % 2 == 1) ? GetLayerSettings().IV_InfillRotate : GetLayerSettings().IV_InfillRotate - 90;

			// Process each region
			foreach (Slicer.Toolpath.SliceLayer region in GetRegions())
			{
				// Remove tiny areas from the region geometries
				RemoveSmallAreasIfPresent(region.GetContourPaths().GetPrimaryPaths());
				RemoveSmallAreasIfPresent(region.GetSkinPaths().GetPrimaryPaths());
				RemoveSmallAreasIfPresent(region.GetBottomSurface().GetPrimaryPaths());
				RemoveSmallAreasIfPresent(region.GetPerimeterPaths().GetPrimaryPaths());
				RemoveSmallAreasIfPresent(region.GetTopSurface().GetPrimaryPaths());
				Geometry.Polygons.PolygonExtensions.RemoveSmallAreas(region.GetOuterPerimeters().GetPrimaryPaths(), 100000d);
				Geometry.Polygons.PolygonExtensions.RemoveSmallAreas(region.GetInnerPerimeters().GetPrimaryPaths(), 100000d);
				Geometry.Polygons.PolygonExtensions.RemoveSmallAreas(region.GetGapPerimeters().GetPrimaryPaths(), 100000d);
				Geometry.Polygons.PolygonExtensions.RemoveSmallAreas(region.GetIroningPaths().GetPrimaryPaths(), 100000d);

				// Offsets are applied only after tiny areas are removed, so the fills below work
				// on the reduced geometry.
				region.ApplyOffsets();

				// Generate infill patterns
				INestingFiller filter = Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.VisibleDefBottomInfill, session.Settings, GetLayerIndex());

				// Bottom surface infill (orientation: angle)
				region.GetContourPaths().Fill = filter.Fill(region.GetContourPaths().GetSecondaryPaths(), angle);

				filter = Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.VisibleTopInfill, session.Settings, GetLayerIndex());

				// Top surface infill (orientation: topSurfaceAngle)
				region.GetTopSurface().Fill = filter.Fill(region.GetTopSurface().GetSecondaryPaths(), topSurfaceAngle);

				// Connect small infill of the top surface
				ConnectTopSmallInfill(region);

				filter = Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.VisibleBottomInfill, session.Settings, GetLayerIndex());

				// Bottom surface special infill (orientation: bottomSurfaceAngle)
				region.GetBottomSurface().Fill = filter.Fill(region.GetBottomSurface().GetSecondaryPaths(), bottomSurfaceAngle);

				// Small infill areas with different configurations
				FillSmallArea(session, region.GetOuterPerimeters(), angle, ContourType.VisibleSmallInfill);
				FillSmallArea(session, region.GetGapPerimeters(), angle, ContourType.VisibleSmallBottomInfill);
				FillSmallArea(session, region.GetInnerPerimeters(), angle, ContourType.VisibleSmallTopInfill);

				// Connect small infill areas
				ConnectSmallInfill(region);

				// Generate invisible infill if inter-layer infill exists

				if (GetLayerSettings().IV_InfillIncrement > 0 && (session.Settings.Infill.Id != StringResources.StringTable.GetMessage(24916)))
				{
					// When inter-layer infill layers are given, the pattern generator replaces the
					// snake filler and invisibleInfillAngle is not used.
					if (infillLayers != null)
					{
						region.GetIroningPaths().Fill = InfillPlanning.InfillGenerator.GenerateInfill(infillLayers, region.GetIroningPaths().GetSecondaryPaths(), session.Settings.InfillPattern).ToList();
					}
					else
					{
						filter = Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.InvisibleInfill, session.Settings, GetLayerIndex());
						region.GetIroningPaths().Fill = filter.Fill(region.GetIroningPaths().GetSecondaryPaths(), invisibleInfillAngle);
					}
				}

				// Generate bridge infills
				filter = Infill.Snake.SnakeInfill.CreateInfillForRole(ContourType.BridgeInfill, session.Settings, GetLayerIndex());
				// Only bridges passing the IsEnabled filter are filled, each at its own angle
				// rather than the layer angle.
				region.Bridges.Fill = region.Bridges.Bridges.Where(bridge => bridge.IsEnabled).SelectMany(delegate (Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge bridge)
				{
					return filter.Fill(bridge.FillOutline, (float)bridge.Angle);
				}).ToList();

				// Convert to final infill format
				region.GetPerimeterPaths().Fill = Infill.Snake.SnakeInfill.Fill(region.GetPerimeterPaths().GetSecondaryPaths(),session.Settings.FirstLayerInfillIncrement,true,-GetLayerSettings().VDB_InfillRotate, GetLayerSettings());

			}
		}

		private static void RemoveSmallAreasIfPresent(PolygonSet paths)
		{
			if (paths != null)
			{
				Geometry.Polygons.PolygonExtensions.RemoveSmallAreas(paths, 100000d);
			}
		}

		// Connects small infill snakes to the top surface and the support area
		private void ConnectSmallInfill(Slicer.Toolpath.SliceLayer region)
		{
			List<Tuple<ContourType, PolygonSet>> list = new List<Tuple<ContourType, PolygonSet>>
			{
				new(ContourType.VisibleSmallTopInfill, region.GetTopSurface().Surface),
				new(ContourType.VisibleSmallConnector, GetSupportArea())
			};

			foreach (List<PathSegment> item in region.GetOuterPerimeters().Fill)
			{
				PathSubdivider.SubdividePaths(item, list, false);

				// Mark bridge sections of small infill
				if (GetLayerSettings().EnableBridge)
				{
					// The length limit is twice the bridge enlargement plus the maximum bridge
					// length.
					PathSubdivider.SubdivideSegments(item, ContourType.VisibleSmallBridgeInfill, GetInfillRegions().GetLowerLayerArea(), GetInfillRegions().GetBridgeArea(), GetLayerSettings().BR_Enlarge * 2f + GetLayerSettings().BR_MaxLength);
				}
			}
		}

		// Process and add contour snakes for solid infill areas
		private void ConnectTopSmallInfill(Slicer.Toolpath.SliceLayer region)
		{
			List<Tuple<ContourType, PolygonSet>> smallInfillAreas = new()
			{
				new(ContourType.VisibleSmallTopInfill, region.GetTopSurface().Surface)
			};
			List<Tuple<ContourType, PolygonSet>> smallConnectorAreas = new()
			{
				new(ContourType.VisibleSmallTopConnector, region.GetTopSurface().Surface)
			};

			foreach (List<PathSegment> snake in region.GetTopSurface().Fill)
			{
				for (int i = 0; i < snake.Count; i++)
				{
					// Connector segments are split against the VisibleSmallTopConnector list and plain
					// small-infill segments against the VisibleSmallTopInfill list.
					bool isConnector = snake[i].GetTool() == ContourType.VisibleSmallConnector;
					if (snake[i].GetTool() == ContourType.VisibleSmallInfill || isConnector)
					{
						List<PathSegment> pieces = new()
						{
							snake[i]
						};
						PathSubdivider.SubdividePaths(pieces, isConnector ? smallConnectorAreas : smallInfillAreas, false);
						// A single result means the segment did not cross a surface boundary, so
						// it is replaced in place without changing the list length.
						if (pieces.Count == 1)
						{
							snake[i] = pieces[0];
							continue;
						}

						snake.RemoveAt(i);
						snake.InsertRange(i, pieces);
						// Skips over the inserted pieces so they are not subdivided a second time;
						// the loop's i++ then lands on the first original segment after them.
						i += pieces.Count - 1;
					}
				}
			}
		}

		private void FillSmallArea(ISlicingSession session, Slicer.Toolpath.SliceLayer.PerimeterPaths paths, float angle, ContourType area)
		{
			ContourType printingArea = area;
			INestingFiller filter;

			try
			{
				filter = Infill.Snake.SnakeInfill.CreateInfillForRole(printingArea, session.Settings, GetLayerIndex());
				paths.Fill = filter.Fill(paths.GetSecondaryPaths(), angle);
				// Every produced segment is retagged with the requested role, overriding whatever
				// tool the filler set.
				paths.Fill.ForEach(delegate (List<PathSegment> snake)
				{
					snake.ForEach(delegate (PathSegment s) { 
						s.SetTool(printingArea);
					});
				});
			}
			catch (Exception)
			{
				// Fall back to an error infill inside the shrunk area
				filter = Infill.Snake.SnakeInfill.CreateInfillForLayer(ContourType.VisibleSmallInfillError, session.Settings, GetLayerIndex());
				// On any failure the area is shrunk by VS_Old_Offset (scaled by 1e7) and filled
				// with the error role. The result is appended to the perimeter groups, and
				// paths.Fill keeps its earlier value.
				paths.GetPerimeterGroups().AddRange(filter.Fill(Geometry.Polygons.PolygonExtensions.Buffer(paths.GetSecondaryPaths(), -GetLayerSettings().VS_Old_Offset * 1e+07f, Printing.Plates.PlateShape.Miter), angle));
			}
		}

		// Removes repeated contours of the infill paths in each region
		public void PrepareContours(ISlicingSession session)
		{
			foreach (Slicer.Toolpath.SliceLayer item in GetRegions())
			{
				// Primary paths are copied into the secondary slot because RemoveRepeatedContours
				// reads the secondary paths.
				item.GetInfillPaths().SetSecondaryPaths(item.GetInfillPaths().GetPrimaryPaths());

				// Remove repeated outer contours
				RemoveRepeatedContours(session, item.GetInfillPaths());
			}
		}

		private void RemoveRepeatedContours(ISlicingSession session, Slicer.Toolpath.SliceLayer.InfillPaths paths)
		{
			try
			{
				// Twice the sum of the contour offset and the shrinkage compensation; e.g. 0.2 and
				// 0.05 give 0.5.
				float num = 2f * (GetLayerSettings().SL_ContourOffset + GetLayerSettings().ShrinkageCompensation);
				ContourOffsetter offsetter = new ContourOffsetter(GetLayerSettings().VS_MinSnakeLength, num, ContourType.OneLineContour);
				paths.SetInfillFromLayers(offsetter.OffsetPaths(paths.GetSecondaryPaths(), GetOutline(), double.MaxValue));
				// Drops infill segments whose segment list ends up empty after offsetting.
				paths.GetInfillSegments().RemoveAll(e => !e.Segments.Any());
			}
			catch { }
		}

		public override PolygonSet GetExtraRegion()
		{
			// Get the dead zone specified for the slice
			PolygonSet res = new PolygonSet(0);

			// Calculate deadzone dimensions
			int deadzoneWidth = (int)(1e7f * GetLayerSettings().SL_InnerContourOffset * 0.5);
			int shrinkage = (int)(1e7f * GetLayerSettings().ShrinkageCompensation);
			// Half of (half the inner contour offset plus the contour offset), scaled by 1e7 into
			// integer units; e.g. inner offset 0.4 and contour offset 0.2 give (0.2 + 0.2) * 1e7 /
			// 2 = 2,000,000.
			int firstContour = (int)((GetLayerSettings().SL_InnerContourOffset / 2d + GetLayerSettings().SL_ContourOffset) * 1e7 / 2d);
			int segmentWidth = (int)(1e7f * GetLayerSettings().VS_MaxSmallWidth);

			foreach (Slicer.Toolpath.SliceLayer region in GetRegions())
			{
				// Add deadzone for outside contours

				AddBridgeDeadZones(region.GetOuterContours(), res, shrinkage);
				// Outer and hole contours are widened by the shrinkage compensation, not by a
				// contour offset.
				AddBridgeDeadZones(region.GetHoleContours(), res, shrinkage);

				// Add deadzone for inner contours
				for (int i = 0; i < region.GetInnerGroups().Count; i++)
				{
					// The first inner group sits next to the outer wall and gets the firstContour
					// width; every later group uses half the inner contour offset.
					AddBridgeDeadZones(region.GetInnerGroups()[i], res, (i == 0) ? firstContour : deadzoneWidth);
				}

				// Add deadzone for small infill areas
				AddSmallBridgeDeadZones(region.GetOuterPerimeters(), ref res, segmentWidth);
			}

			return res;
		}

		private static void AddBridgeDeadZones(List<Printing.Contours.PrintObject> contours, PolygonSet deadZone, int segmentWidth)
		{
			// Add deadzone around the bridge sections of the contours
			List<Segment> nodes = new();

			foreach (Printing.Contours.PrintObject item in contours)
			{
				// Index of the last bridge part seen; a run of bridge parts that reaches the end
				// of the part list is only flushed by the check after the loop.
				int num = -1;

				for (int i = 0; i < item.GetParts().Count; i++)
				{
					if (Melvidor.PrintFeatures.PrintFeatureExtensions.IsBridge(item.GetParts()[i].GetTool()))
					{
						num = i;
						// Consecutive bridge parts are collected and written as a group when a
						// non-bridge part ends the run.
						nodes.Add(new Segment(item.GetParts()[i].StartPoint.ToIntPoint(), item.GetParts()[i].EndPoint.ToIntPoint()));
					}
					else
					{
						// Add the collected bridge segments to the deadzone
						deadZone.AddRange(nodes.Select((s) => PolygonGeometry.PolygonExtensions.ToPath(s.GetOffsetCorners(segmentWidth))));
						nodes.Clear();
					}
				}

				// Handle last segment if it was a bridge
				if (num != -1)
				{
					// Flushes any bridge run still pending; nodes is cleared so a run from one
					// contour is never added again for the next one.
					deadZone.AddRange(nodes.Select((s) => PolygonGeometry.PolygonExtensions.ToPath(s.GetOffsetCorners(segmentWidth))));
					nodes.Clear();
				}
			}
		}

		private void AddSmallBridgeDeadZones(Slicer.Toolpath.SliceLayer.PerimeterPaths paths, ref PolygonSet deadZone, int segmentWidth)
		{
			// Add deadzone around the bridge sections of small infill

			foreach (List<PathSegment> snake in paths.Fill)
			{
				foreach (ValuedSegment segment in snake)
				{
					if (segment.GetTool() == ContourType.VisibleSmallBridgeInfill || segment.GetTool() == ContourType.VisibleSmallBridgeWideInfill)
					{
						// Create offset region around bridge infill area
						Polygon2 hole = PolygonGeometry.PolygonExtensions.ToPath(new Segment(segment.StartPoint.ToIntPoint(), segment.EndPoint.ToIntPoint()).GetOffsetCorners(segmentWidth));
						// Each new rectangle is unioned into the dead zone, so overlapping bridge
						// pieces merge instead of stacking duplicate polygons; deadZone is
						// reassigned, hence the ref parameter.
						deadZone = Geometry.Polygons.PolygonExtensions.Intersect(deadZone, new PolygonSet(0) { hole }, Clipper2Lib.FillRule.NonZero);
					}
				}
			}
		}
	}
}
