/*
 * Turns planned segments, polygons and single points into printer moves through the writer from
 * GetWriter. It chooses between travel and extruding moves and works out feed and speed per
 * contour type. WriteSegment and RouteTo share ComputeFlow and ApplyMaterialSpeed, and all travel
 * paths hand off to JumpTo when IsExtruderReady returns true. State is kept on the writer: Cursor
 * is the point distances are measured from and is reset after each emitted move, ExtrusionLength
 * is the running extrusion total, and IsEnabled marks a Z lift that still has to be lowered.
 * Travel is bracketed by Retract before and Prime after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Printing.Enums;
using LongGeometry;
using Toolpath.Segments;
using Printing.Extrusion;
using PrinterControl;
using Devices.Controls;
using Slicing.SkeletonInfill;
using PolygonPaths;
using PathOffsetting;

namespace ContourPlanning
{
    using App.Slicing.Session;
    using StringResources;
    using Melvidor.Data;
    using Melvidor.PrintFeatures;
    
    
    public partial class ContourPrinter : IDeviceControls
    {
        /// <summary>
        /// Emits one segment: an optional approach to its start point, then one move per part after
        /// splitting valued segments by contour type. forceTravel and allowLift only affect the
        /// approach. When moveToStart is false the caller must already have the head at the segment
        /// start, because no approach is sent.
        /// </summary>
        private void WriteSegment(PathSegment segment, bool forceTravel, bool moveToStart, bool allowLift = true)
        {
            // Rozbicie konturu na odpowiednie segmenty (na podstawie zawartych w nim informacji).
            List<PathSegment> segments;

            if (moveToStart)
            {
                // When this check is true, the whole approach is replaced by JumpTo, with its own
                // lift height, and the distance, retract and lift rules below are skipped.
                if (GetWriter().IsExtruderReady())
                {
                    JumpTo(segment.StartPoint);
                }
                else
                {
                    // Osobna obsługa wchodzenia w Z
                    var distance = GetWriter().Cursor.Distance2(segment.StartPoint);

                    // A layer change of more than 0.001 counts as a Z change and always forces a
                    // full travel, even for a very short XY distance.
                    var zChanged = Math.Abs(LayerZ - GetWriter().Cursor.Z) > 0.001;
                    forceTravel |= zChanged;

                    // A lift needs three things: allowLift is set, lifting is enabled in the
                    // configuration, and the distance is longer than R_LiftZMinLength.
                    var liftZ = allowLift && GetConfiguration().R_LiftZEnable && distance > GetConfiguration().R_LiftZMinLength;

                    if (distance > 0.01f)
                    {
                        var defaultPoint = GetWriter().GetCursorInMicrons();
                        // Scales the start point by 1e7 into the same integer space as the cursor
                        // value above. For example, X = 1.5 becomes 15000000.
                        var currentPoint = new LongPair((long) (segment.StartPoint.X*10000000), (long) (segment.StartPoint.Y*10000000));

                        // Gdy nowa kontur jest nieciągły względem poprzedniego
                        if (!PrintFeatureExtensions.IsMiscRange(segment.GetTool()) &&
                            IsSegmentBlocked(defaultPoint, currentPoint))
                        {
                            // A blocked straight path forces a travel, and liftZ is recomputed
                            // without allowLift. A blocked path can therefore lift even when the
                            // caller asked for no lift. Misc-range tools never take this check.
                            forceTravel = true;
                            liftZ = GetConfiguration().R_LiftZEnable && distance > GetConfiguration().R_LiftZMinLength;
                        }
                    }

                    if (distance > GetConfiguration().R_MinLength || forceTravel)
                    {
                        // Full travel order: retract, set Z (lift or plain layer change), move in
                        // XY, lower if lifted, then prime. IsEnabled carries the lift across the
                        // XY move so the lowering step knows to run.
                        GetWriter().Retract();

                        if (zChanged && !liftZ)
                        {
                            GetWriter().MoveIdle(null, null, LayerZ);
                        }
                        else if (liftZ)
                        {
                            GetWriter().MoveIdle(null, null, LayerZ + GetConfiguration().R_LiftZHeight);
                            GetWriter().IsEnabled = true;
                        }

                        GetWriter().IsExtruderSwitched();

                        GetWriter().MoveIdle(segment.StartPoint.X, segment.StartPoint.Y);

                        if (GetWriter().IsEnabled)
                        {
                            GetWriter().MoveIdle(null, null, LayerZ);
                            GetWriter().IsEnabled = false;
                        }

                        GetWriter().Prime();
                    }
                    else if (distance > 0.01f)
                    {
                        // Short hops, longer than 0.01 but not longer than R_MinLength, go
                        // straight to the start with Z included and no retract or prime.
                        GetWriter().MoveIdle(segment.StartPoint.X, segment.StartPoint.Y, LayerZ);
                    }
                }

                // Lowers any lift still pending after either approach branch, so extrusion never
                // starts at the raised height.
                if (GetWriter().IsEnabled)
                {
                    GetWriter().MoveIdle(null, null, LayerZ);
                    GetWriter().IsEnabled = false;
                }
            }

            // Gdy nie ma żadnego segmentu
            if (segment.Length() <= 0.0)
                return;

            // A ValuedSegment whose tool matches none of the cases below leaves this list empty,
            // so nothing is extruded after the approach.
            segments = new List<PathSegment>();

            if (segment is ValuedSegment)
            {
                // Contour speed times contour feed. The generators receive this product as their
                // flow reference, except the support-interface case, which uses SS_InfillSpeed
                // instead.
                var contourFlow = GetConfiguration().SL_ContourSpeed*GetConfiguration().SL_ContourFeed;
                switch (((ValuedSegment) segment).GetTool())
                {
                    // Small infill and small connectors share the VS limits. Bottom, top and
                    // support cases use their own VBS, VTS and SS sets.
                    case ContourType.VisibleSmallInfill:
                    case ContourType.VisibleSmallConnector:
                        segments.AddRange(
                           InfillGenerator.CreateBridgeSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().VS_MaxSmallFeed,
                              GetConfiguration().VS_MinSmallFeed,
                              GetConfiguration().VS_MaxSmallWidth,
                              GetConfiguration().VS_MinSmallWidth,
                              contourFlow)
                              );
                        break;
                    case ContourType.VisibleSmallBottomInfill:
                        segments.AddRange(
                           InfillGenerator.CreateBridgeSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().VBS_MaxSmallFeed,
                              GetConfiguration().VBS_MinSmallFeed,
                              GetConfiguration().VBS_MaxSmallWidth,
                              GetConfiguration().VBS_MinSmallWidth,
                              contourFlow)
                              );
                        break;
                    case ContourType.VisibleSmallTopInfill:
                    case ContourType.VisibleSmallTopConnector:
                        segments.AddRange(
                           InfillGenerator.CreateBridgeSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().VTS_MaxSmallFeed,
                              GetConfiguration().VTS_MinSmallFeed,
                              GetConfiguration().VTS_MaxSmallWidth,
                              GetConfiguration().VTS_MinSmallWidth,
                              contourFlow)
                              );
                        break;
                    // Bridge infill reuses the VS feed and width limits and adds the BR bridge and
                    // infill parameters instead of contourFlow.
                    case ContourType.VisibleSmallBridgeInfill:
                        segments.AddRange(
                           InfillGenerator.CreateBridgeInfill(
                              segment as ValuedSegment, 0.5, GetConfiguration().VS_MaxSmallFeed,
                              GetConfiguration().VS_MinSmallFeed,
                              GetConfiguration().VS_MaxSmallWidth,
                              GetConfiguration().VS_MinSmallWidth,
                              GetConfiguration().BR_BridgeSmallSpeed,
                              GetConfiguration().BR_InfillIncrement,
                              GetConfiguration().BR_InfillSpeed,
                              GetConfiguration().BR_InfillFeed)
                              );
                        break;
                    case ContourType.OneLineContour:
                        segments.AddRange(
                           ContourOffsetter.GenerateSmallFeedSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().VS_MaxSmallFeed,
                              GetConfiguration().VS_MinSmallFeed,
                              GetConfiguration().VS_MaxSmallWidth,
                              GetConfiguration().VS_MinSmallWidth,
                              contourFlow,
                              GetConfiguration().VS_MinOneLineWidth)
                              );
                        break;
                    // Uses the bottom VBS feed and width limits but keeps the shared
                    // VS_MinOneLineWidth.
                    case ContourType.OneLineContourBottom:
                        segments.AddRange(
                           ContourOffsetter.GenerateSmallFeedSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().VBS_MaxSmallFeed,
                              GetConfiguration().VBS_MinSmallFeed,
                              GetConfiguration().VBS_MaxSmallWidth,
                              GetConfiguration().VBS_MinSmallWidth,
                              contourFlow,
                              GetConfiguration().VS_MinOneLineWidth)
                              );
                        break;
                    case ContourType.SupportInterfaceSmall:
                        segments.AddRange(
                           InfillGenerator.CreateBridgeSegments(
                              segment as ValuedSegment, 0.5, GetConfiguration().SS_SmallMaxFeed,
                              GetConfiguration().SS_SmallMinFeed,
                              GetConfiguration().SS_SmallMaxWidth,
                              GetConfiguration().SS_SmallMinWidth,
                              GetConfiguration().SS_InfillSpeed)
                              );
                        break;
                }
            }
            else
            {
                segments.Add(segment);
            }

            foreach (var part in segments)
            {
                // The role comes from each part, but the connector test below reads the tool and
                // feature of the original segment.
                var role = MapToFirstLayerRole(part.GetTool());

                // Zmiana typu segmentu na jump w przypadku, gdy segment stanowi połączenie między wypełnieniami wewnętrznymi
                if (!GetConfiguration().EnableFirstLayer || layerIndex != 0)
                {
                    if (PrintFeatureExtensions.IsInfill(role)
                         && segment.GetFeature() == ExtrusionRole.FillConnector)
                    {
                        // A fill connector becomes a plain travel only when its infill type has
                        // connectors turned off in the configuration. Types not listed here keep
                        // extruding.
                        if ((segment.GetTool() == ContourType.InvisibleInfill
                             && !GetConfiguration().IV_InfillConnectors)
                            || (segment.GetTool() == ContourType.VisibleDefBottomInfill
                                && !GetConfiguration().VDB_InfillConnectors)
                            || (segment.GetTool() == ContourType.VisibleDefTopInfill
                                && !GetConfiguration().VDT_InfillConnectors)
                            || (segment.GetTool() == ContourType.VisibleTopInfill
                                && !GetConfiguration().VT_InfillConnectors)
                            || (segment.GetTool() == ContourType.VisibleBottomInfill
                                && !GetConfiguration().VB_InfillConnectors)
                           )
                        {
                            role = ContourType.Jump;
                        }
                    }
                }

                // Default extrusion is per-length flow times part length. For example, flow 0.05
                // over a length of 4 gives 0.2.
                var extrusion = ComputeFlow(role, part.Length())*part.Length();

                var speed = PrintFeatureExtensions.GetSpeed(role, GetConfiguration());

                speed = ApplyMaterialSpeed(speed);

                if (PrintFeatureExtensions.IsInfill(role))
                {
                    // Infill speed is scaled by CoolingFactor and truncated to an integer. For
                    // example, 60 × 0.8 gives 48.
                    speed = (int) (speed*CoolingFactor);
                }

                if (part is ToolpathSegment)
                {
                    // Toolpath parts carry their own extrusion amount. This replaces the computed
                    // value, and the bridge ratio is applied to it only afterwards.
                    extrusion = (part as ToolpathSegment).GetFeedrate();

                    if (PrintFeatureExtensions.IsBridge(part.GetTool()))
                    {
                        extrusion *= GetConfiguration().BR_BridgeSmallFeedRatio;
                    }

                    // A positive GetLayer value on a toolpath part overrides the computed speed.
                    // Zero or a negative value keeps it. In both cases the minimum speed clamp
                    // below still applies.
                    speed = (part as ToolpathSegment).GetLayer() > 0 ? (part as ToolpathSegment).GetLayer() : speed;
                }

                // The running total grows only for extruding parts in absolute mode, so it
                // stays in step with the extrusion values sent.
                if (role != ContourType.Jump && !GetWriter().IsPrinterBusy())
                {
                    GetWriter().ExtrusionLength += extrusion;
                }

                if (speed < GetConfiguration().MinSpeedLimit)
                {
                    // The clamp comes after the ExtrusionLength update, so it changes only the
                    // feed speed, never the extrusion amount.
                    speed = GetConfiguration().MinSpeedLimit;
                }

                if (role != ContourType.Jump)
                {
                    // When IsPrinterBusy is true, the move carries the part's own extrusion.
                    // Otherwise it carries the running total just updated.
                    GetWriter().SendMove(part.EndPoint.X, part.EndPoint.Y, null, speed,
                                                                 GetWriter().IsPrinterBusy() ? extrusion : GetWriter().ExtrusionLength, role);
                }
                else
                {
                    GetWriter().MoveAtSpeed(speed, part.EndPoint.X, part.EndPoint.Y);
                }

                // The cursor is set at LayerZ after every part, so the next part and the next call
                // measure distance from here.
                GetWriter().Cursor = new Point3(part.EndPoint.X, part.EndPoint.Y, LayerZ);
            }
        }

        /// <summary>
        /// Per-length feed for a contour type. The short-segment ratio, the infill-pattern halving
        /// and the external-material ratio are applied in that order. Without segmentLength the
        /// short-segment step is skipped.
        /// </summary>
        private double ComputeFlow(ContourType contourType, double? segmentLength = null)
        {
            var flow = PrintFeatureExtensions.GetFeed(contourType, GetConfiguration());
            var shortSegmentScaled = false;

            // Mnożnik filamentu dla zwężonych wypełnień
            if (segmentLength != null && GetConfiguration().MinContoursSegmentLength > 0)
            {
                // Only invisible or primary contours shorter than MinContoursSegmentLength are
                // scaled. For example, a feed of 0.05 on a 0.3 segment with a minimum of 0.5 and a
                // ratio of 0.8 gives 0.04. A minimum of zero or less turns this off.
                if (segmentLength < GetConfiguration().MinContoursSegmentLength)
                {
                    if (PrintFeatureExtensions.IsInvisibleContour(contourType) || PrintFeatureExtensions.IsPrimaryContour(contourType))
                    {
                        flow *= GetConfiguration().MinContoursSegmentFeedRatio;
                        shortSegmentScaled = true;
                    }
                }
            }

            // Invisible infill with pattern 4 or 6 gets half the feed, unless the short-segment
            // ratio was already applied.
            if (!shortSegmentScaled && contourType == ContourType.InvisibleInfill)
            {
                if (PrintJob.Settings.InfillPattern == 4 || PrintJob.Settings.InfillPattern == 6)
                {
                    flow /= 2f;
                }
            }

            if (PrintJob.Settings.IsExternalMaterial)
            {
                //Zwiększenie flow dla zewnętrznego materiału o ratio
                flow *= (float)(1.0 + PrintJob.Settings.FlowRatio/100.0);
            }

            return flow;
        }

        /// <summary>
        /// Scales a speed by PrintSpeed percent for external material and truncates the result. For
        /// example, 50 with PrintSpeed 20 gives 60. Callers apply the minimum speed clamp
        /// afterwards.
        /// </summary>
        private int ApplyMaterialSpeed(int speed)
        {
            // Zmiana prędkości wypełnienia dla zewnętrznego materiału (na podstawie parametru)
            if (PrintJob.Settings.IsExternalMaterial)
            {
                speed = (int) (speed*(1.0f + PrintJob.Settings.PrintSpeed/100.0f));
            }

            return speed;
        }
        
        /// <summary>
        /// Travels along every vertex of a polygon without extruding and ends at its last vertex.
        /// Null or empty paths do nothing.
        /// </summary>
        private void PrintPath(Polygon2 path, bool allowLift = true)
        {
            if (path == null || path.Count == 0)
            {
                return;
            }

            if (GetWriter().IsExtruderReady())
            {
                // Uses the same 1e7 point scale as the integer points in WriteSegment. Only the
                // last vertex is reached, and the intermediate vertices are skipped.
                var point = new Point3(path.Last(), 1e7, LayerZ);
                JumpTo(point);
                return;
            }
                
            GetWriter().SendRawCommand(StringTable.GetMessage(34662));
            
            var zChanged = Math.Abs(LayerZ - GetWriter().Cursor.Z) > 0.001;

            // Unlike WriteSegment and RouteTo, there is no minimum-length check here. The lift
            // depends only on the configuration flag and allowLift.
            var liftZ = GetConfiguration().R_LiftZEnable & allowLift;

            GetWriter().Retract();

            if (zChanged && !liftZ)
            {
                GetWriter().MoveIdle(null, null, LayerZ);
            }
            else if (liftZ)
            {
                // The lift is tracked by the local liftZ, not IsEnabled, and is undone after the
                // last vertex.
                GetWriter().MoveRapid(null, null, LayerZ + GetConfiguration().R_LiftZHeight);
            }

            foreach (var vertex in path)
            {
                var target = new Point3(vertex, 1e7, LayerZ);
                GetWriter().MoveRapid(target.X, target.Y, null);
            }

            if (liftZ)
            {
                GetWriter().MoveRapid(null, null, LayerZ);
            }

            GetWriter().Prime();

            // The cursor is set to the last vertex at LayerZ, matching where the head stops after
            // the lowering move.
            GetWriter().Cursor = new Point3(path.Last(), 1e7, LayerZ);
        }

        /// <summary>
        /// Travel used when IsExtruderReady is true: retract, rise by R_JumpLiftZ, call
        /// IsExtruderSwitched, move across, return to LayerZ, call ExtrudeIdle. The head ends at
        /// LayerZ, while Cursor takes target, including its Z.
        /// </summary>
        private void JumpTo(Point3 target)
        {
            GetWriter().Retract();
            GetWriter().MoveIdle(null, null, LayerZ + GetConfiguration().R_JumpLiftZ);
            GetWriter().IsExtruderSwitched();
            GetWriter().MoveIdle(null, null, LayerZ + GetConfiguration().R_JumpLiftZ);
            GetWriter().MoveIdle(target.X, target.Y);
            GetWriter().MoveIdle(null, null, LayerZ);
            GetWriter().ExtrudeIdle();
            GetWriter().Cursor = target;
        }
        
        /// <summary>
        /// A null z means the current layer height.
        /// </summary>
        private void MoveToPointAtZ(Point3 point, ContourType contourType, double? z, ContourType? speedType = null)
        {
            RouteTo(new Point3(point.X, point.Y, z ?? LayerZ), contourType, speedType);
        }

        /// <summary>
        /// The integer point uses the same 1e7 scale as the other conversions here.
        /// </summary>
        private void MoveToScaledPoint(LongPair point, ContourType contourType, double? z, ContourType? speedType = null)
        {
            RouteTo(new Point3(point, 1e7, z ?? LayerZ), contourType, speedType);
        }
        
        /// <summary>
        /// Moves to a single point as travel when contourType is Jump, otherwise as an extruding
        /// move. Distance and Z change are measured from the writer's Cursor before anything is
        /// sent.
        /// </summary>
        private void RouteTo(Point3 target, ContourType contourType, ContourType? speedType)
        {
            var distance = GetWriter().Cursor.Distance2(target);
            var zChanged = Math.Abs(LayerZ - GetWriter().Cursor.Z) > 0.001;

            if (GetWriter().IsExtruderReady())
            {
                JumpTo(target);
                return;
            }

            if (GetCurrentPoint() == null)
            {
                // Seeds the current point with a copy of the first target when none has been
                // recorded yet.
                SetCurrentPoint(new Point3(target));
            }

            // Nothing is sent and Cursor is left unchanged when both the XY distance and the Z
            // change are zero.
            if (distance == 0 && !zChanged)
            {
                return;
            }

            if (contourType == ContourType.Jump)
            {
                var liftZ = GetConfiguration().R_LiftZEnable && distance > GetConfiguration().R_LiftZMinLength;

                // Retracts when the hop is longer than R_MinLength or the layer height changed.
                // The two raw commands bracket the retract and the prime.
                var retract = distance > GetConfiguration().R_MinLength | zChanged;

                if (retract)
                {
                    GetWriter().SendRawCommand(StringTable.GetMessage(34684));
                    GetWriter().Retract();
                }

                if (zChanged | liftZ)
                {
                    
                    if (liftZ)
                    {
                        GetWriter().MoveIdle(null, null, LayerZ + GetConfiguration().R_LiftZHeight);
                        GetWriter().IsEnabled = true;
                    }
                    else
                    {
                        // Without a lift, a Z change goes to LayerZ, not target.Z. The target
                        // height is only applied after a lift.
                        GetWriter().MoveIdle(null, null, LayerZ);
                    }
                }

                GetWriter().MoveIdle(target.X, target.Y);

                if (GetWriter().IsEnabled)
                {
                    GetWriter().MoveIdle(null, null, target.Z);
                    GetWriter().IsEnabled = false;
                }
                
                if (retract)
                {
                    GetWriter().SendRawCommand(StringTable.GetMessage(34712));
                    GetWriter().Prime();
                }
            }
            else
            {
                var role = MapToFirstLayerRole(contourType);
                var speedRole = speedType ?? contourType;
                speedRole = MapToFirstLayerRole(speedRole);

                // The travelled distance doubles as the segment length, so short hops can receive
                // the short-segment feed ratio.
                var flow = ComputeFlow(role, distance);

                // Speed comes from speedType when it is given, is scaled by speedFactor and is
                // truncated before the material scaling and the clamp.
                var speed = (int) (PrintFeatureExtensions.GetSpeed(speedRole, GetConfiguration())*speedFactor);

                speed = ApplyMaterialSpeed(speed);

                if (speed < GetConfiguration().MinSpeedLimit)
                {
                    speed = GetConfiguration().MinSpeedLimit;
                }
                
                if(zChanged)
                {
                    // A Z change is sent as its own move with role Unknown and no extrusion,
                    // before the XY move.
                    GetWriter().SendMove(null, null, target.Z, speed, null, ContourType.Unknown);
                }
                
                if (GetWriter().IsPrinterBusy())
                {
                    GetWriter().SendMove(target.X, target.Y, null, speed, distance * flow, role);
                }
                else
                {
                    // In cumulative mode the total grows by distance times flow. For example, a
                    // distance of 2 with flow 0.05 adds 0.1.
                    GetWriter().ExtrusionLength += distance * flow;
                    GetWriter().SendMove(target.X, target.Y, null, speed, GetWriter().ExtrusionLength, role);
                }
            }
            
            GetWriter().Cursor = target;
        }
        
    }
    
}
