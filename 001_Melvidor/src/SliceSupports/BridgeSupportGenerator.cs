/*
 * Builds bridge regions for one slice layer and turns the bridges of all layers into triangle
 * meshes. GenerateBridges reads the fill of the layer below and the current layer's support area.
 * It runs a BridgeGenerator on each region and wraps every resulting polygon as a Bridge with an
 * outline, an offset outline and an angle. MergeBridges then joins compatible bridges, and
 * FillSmallHoles clips their outlines around short holes. BuildBridgeModels is separate and
 * static: it tessellates each stored bridge outline into a closed slab whose top sits at the layer
 * height. Coordinates are long values scaled by 10000000, and AddSideWalls divides by the same
 * factor to get mesh units.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Melvidor.Data;
using App.Slicing.Session;
using BridgeInfill;
using PolygonPaths;
using LegacyClipping;
using LongGeometry;
using FillRule = Clipper2Lib.FillRule;
using Printing.Plates;
using PolygonSets;
using Rendering.Viewports;
using Slicer.Toolpath;
using Bridge = Slicer.Toolpath.SliceLayer.BridgeCollection.Bridge;
using ContourLayer = ContourSlicing.SliceLayer;
using PolygonOps = Geometry.Polygons.PolygonExtensions;
using PolygonTools = PolygonGeometry.PolygonExtensions;

namespace SliceSupports
{
    public class BridgeSupportGenerator
    {
        private ISlicingSession session;
        /// <summary>
        /// Layers below this index are skipped by GenerateBridges; the constructor sets it to 1, so
        /// layer 0 never gets bridges and the layerIndex &gt; 0 guards below only matter if it
        /// changes.
        /// </summary>
        private int firstLayerIndex;

        public BridgeSupportGenerator(ISlicingSession a)
        {
            session = a;
            firstLayerIndex = 1;
        }

        public void GenerateBridges(int layerIndex)
        {
            if (layerIndex < firstLayerIndex) return;
            BridgeGenerator generator = new BridgeGenerator(session.Configuration);
            // The layer below is what a bridge spans from; previousContour and supportBase are
            // inward buffers of it, the latter shrunk by the contour offset plus the enlarged
            // bridge spacing.
            PolygonSet previousFill = layerIndex > 0 ? session.Slices[layerIndex - 1].GetFillArea() : new PolygonSet(0);
            PolygonSet previousContour = layerIndex > 0 ? PolygonOps.Buffer(session.Slices[layerIndex - 1].GetFillArea(), -session.Configuration.SL_ContourOffset * 10000000f, PlateShape.Round) : new PolygonSet(0);
            PolygonSet supportBase = PolygonOps.Buffer(previousFill, (-session.Configuration.BR_Enlarge * BridgeGenerator.BridgeSpacingFactor - session.Configuration.SL_ContourOffset) * 10000000f, PlateShape.Round);
            foreach (SliceLayer region in session.Slices[layerIndex].GetRegions())
            {
                // A region counts as overhang when the enlarged support area unioned with its own
                // contour yields any polygon.
                PolygonSet overhang = PolygonOps.Union(PolygonOps.Buffer(session.Slices[layerIndex].GetSupportArea(), session.Configuration.BR_Enlarge * 10000000f, PlateShape.Round), region.GetAllContourPoints(), FillRule.NonZero);
                if (overhang.Count > 0)
                {
                    generator.GenerateBridges(region, supportBase, overhang, session.Configuration.BR_Enlarge * BridgeGenerator.BridgeSpacingFactor);
                    // OR-ing keeps the flag true once any earlier region has set it.
                    session.Slices[layerIndex].SetIsContourOnly(session.Slices[layerIndex].GetIsContourOnly() || generator.GetAnyBridgeFound());
                    if (generator.GetAnyBridgeFound())
                    {
                        PolygonSet brSupportOutline = new PolygonSet(0);
                        PolygonSet bridgeArea = PolygonOps.Buffer(region.GetAllContourPoints(), -(session.Configuration.BR_Offset + session.Configuration.SL_ContourOffset) * 10000000f, PlateShape.Round);
                        PolygonSet bridgeAreaContour = PolygonOps.Buffer(region.GetAllContourPoints(), -session.Configuration.SL_ContourOffset * 10000000f, PlateShape.Round);
                        foreach (ViewportInfo bridgePolygon in generator.BridgePolygons)
                        {
                            // Zoom is read as radians and converted to degrees, then turned a
                            // quarter turn: Zoom 0 gives 90, Zoom π gives 270.
                            double angle = (float)bridgePolygon.Zoom * 180f / 3.141592653589793d;
                            angle = (angle + 90d) % 360d;
                            float shift = session.Configuration.BR_Enlarge * (1f - BridgeGenerator.BridgeSpacingFactor) * 10000000f;
                            // The bridge polygon is narrowed by ExpandAlong perpendicular to its
                            // direction and unioned with the lower contour. That result is
                            // intersected with the polygon itself, the inset bridge area is added,
                            // and whatever is already in brSupportOutline is removed.
                            PolygonSet outline = PolygonOps.Difference(PolygonOps.Union(PolygonOps.Intersect(PolygonOps.Union(ExpandAlong(bridgePolygon.Colour, shift, bridgePolygon.Zoom + Math.PI / 2d), previousContour, FillRule.NonZero), bridgePolygon.Colour, FillRule.NonZero), bridgeArea, FillRule.NonZero), brSupportOutline, FillRule.NonZero);
                            brSupportOutline = PolygonOps.Intersect(brSupportOutline, PolygonOps.Buffer(outline, session.Configuration.BR_Offset * 10000000f, PlateShape.Round), FillRule.NonZero);
                            // Because && binds tighter than ||, bottom bridges need EnableBridge
                            // plus either an invisible polygon or automatic support at an angle
                            // below 0.001.
                            bool useBottomBridges = session.Configuration.EnableBridge && (!bridgePolygon.IsVisible || session.Settings.AutomaticSupport && System.Math.Abs(session.Settings.Angle) < 0.001);
                            PolygonSet tempOutline = PolygonOps.Union(PolygonOps.Buffer(outline, session.Configuration.BR_Offset * 10000000f, PlateShape.Round), bridgeAreaContour, FillRule.NonZero);
                            Bridge bridgeget = new Bridge(outline, tempOutline, angle, useBottomBridges, session.Slices[layerIndex].LayerHeight);
                            region.Bridges.Bridges.Add(bridgeget);
                            if (!session.Settings.AutomaticSupport)
                            {
                                // With manual supports, the bridge takes the GroupId of the first
                                // support point that meets both tests. The point must lie within
                                // one slice thickness of this layer's height. The union of its
                                // outline with the bridge outline must also exceed half the
                                // bridge's area. The break stops at that first match.
                                for (int supportIndex = 0; supportIndex < session.GetSupportPoints().Count; supportIndex++)
                                {
                                    var s = session.GetSupportPoints()[supportIndex];
                                    if (s.Z >= (session.Slices[layerIndex].LayerHeight - session.Configuration.SliceThickness) && s.Z <= (session.Slices[layerIndex].LayerHeight + session.Configuration.SliceThickness) && PolygonTools.Area(PolygonOps.Union(bridgeget.Outline, s.Outline, FillRule.NonZero)) > PolygonTools.Area(bridgeget.Outline) * 0.5)
                                    {
                                        bridgeget.GroupId = s.GroupId;
                                        break;
                                    }
                                }
                            }
                        }
                        // Merging runs before hole filling, so FillSmallHoles works on the merged
                        // list that MergeBridges writes back to the region.
                        MergeBridges(region);
                        FillSmallHoles(region, bridgeArea, previousFill, brSupportOutline);
                    }
                }
            }
        }

        /// <summary>
        /// Each bridge outline is split into separate polygons. Every path after the first in a
        /// part is treated as a hole and reversed. A hole is handled when two tests pass: its
        /// extent across the bridge direction, measured after rotating by the bridge angle, is
        /// under BR_MaxLength, and its union with brSupportOutline after shrinking by BR_Enlarge is
        /// empty. All three of that bridge's outlines are then intersected with the hole minus the
        /// lower fill, grown by BR_Enlarge, plus bridgeArea.
        /// </summary>
        private void FillSmallHoles(SliceLayer a, PolygonSet bridgeArea, PolygonSet previousFill, PolygonSet brSupportOutline)
        {
            float enlarge = session.Configuration.BR_Enlarge * 10000000f;
            for (int bridgeIndex = 0; bridgeIndex < a.Bridges.Bridges.Count; bridgeIndex++)
            {
                Bridge bridge = a.Bridges.Bridges[bridgeIndex];
                foreach (PolygonSet part in PolygonTools.SplitIntoPolygons(bridge.Outline))
                {
                    PolygonSet holes = PolygonTools.ToPaths(part.Skip(1).Select(p => PolygonTools.ToPath(Enumerable.Reverse<LongPair>(p))));
                    foreach (Polygon2 hole in holes)
                    {
                        BoundingBox bounds = new BoundingBox();
                        // The constant converts degrees to radians, so a 90-degree bridge rotates
                        // the hole by π/2 before its Y extent is measured.
                        double rotation = (float)bridge.Angle * 0.017453292519943295;
                        bounds.IncludeAll(PolygonTools.Rotate(hole, rotation));
                        if (bounds.Max.Second - bounds.Min.Second < session.Configuration.BR_MaxLength * 10000000f && !PolygonOps.Union(brSupportOutline, PolygonOps.Buffer(new PolygonSet(0) { hole }, -enlarge, PlateShape.Round), FillRule.NonZero).Any())
                        {
                            PolygonSet smallOutline = new PolygonSet(0) { hole };
                            smallOutline = PolygonOps.Union(PolygonOps.Buffer(PolygonOps.Difference(smallOutline, previousFill, FillRule.NonZero), enlarge, PlateShape.Round), bridgeArea, FillRule.NonZero);
                            a.Bridges.Bridges[bridgeIndex].Outline = PolygonOps.Intersect(a.Bridges.Bridges[bridgeIndex].Outline, smallOutline, FillRule.NonZero);
                            a.Bridges.Bridges[bridgeIndex].OffsetOutline = PolygonOps.Intersect(a.Bridges.Bridges[bridgeIndex].OffsetOutline, smallOutline, FillRule.NonZero);
                            a.Bridges.Bridges[bridgeIndex].FillOutline = PolygonOps.Intersect(a.Bridges.Bridges[bridgeIndex].FillOutline, smallOutline, FillRule.NonZero);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rotates the set by c, copies it shifted by +b and by -b along the rotated Y axis, and
        /// rotates both back. The intersection keeps only points covered by both copies, so the
        /// shape loses b from each side along that axis.
        /// </summary>
        private PolygonSet ExpandAlong(PolygonSet a, float b, double c)
        {
            PolygonSet rotated = PolygonTools.Rotate(a, c);
            PolygonSet shiftedUp = PolygonTools.Rotate(PolygonTools.Move(rotated, new LongPair(0d, b)), -c);
            PolygonSet shiftedDown = PolygonTools.Rotate(PolygonTools.Move(rotated, new LongPair(0d, -b)), -c);
            return PolygonOps.Intersect(shiftedUp, shiftedDown, FillRule.NonZero);
        }

        /// <summary>
        /// Bridges are sorted by angle and compared pairwise. Two bridges merge when their angles
        /// truncate to the same integer (90.4 and 90.9 both give 90), they share a GroupId, and the
        /// union of their margin-grown outlines is non-empty. The later bridge is removed.
        /// Decrementing bridgeIndex before the break makes the outer loop test the same bridge
        /// again against the remaining ones.
        /// </summary>
        private void MergeBridges(SliceLayer a)
        {
            var brListOrdered = a.Bridges.Bridges.OrderBy(p => p.Angle).ToList();
            float margin = (session.Configuration.BR_Offset + session.Configuration.BR_InfillIncrement) * 10000000f;
            for (int bridgeIndex = 0; bridgeIndex < brListOrdered.Count; bridgeIndex++)
            {
                PolygonSet o1 = PolygonOps.Buffer(brListOrdered[bridgeIndex].Outline, margin, PlateShape.Round);
                for (int o1Offset = bridgeIndex + 1; o1Offset < brListOrdered.Count; o1Offset++)
                {
                    PolygonSet o2 = PolygonOps.Buffer(brListOrdered[o1Offset].Outline, margin, PlateShape.Round);
                    if ((int)brListOrdered[bridgeIndex].Angle == (int)brListOrdered[o1Offset].Angle && brListOrdered[bridgeIndex].GroupId == brListOrdered[o1Offset].GroupId && PolygonOps.Union(o1, o2, FillRule.NonZero).Count > 0)
                    {
                        // The merged outline is the intersection closed by growing and then
                        // shrinking by margin, which bridges gaps narrower than twice the margin.
                        // The offset and fill outlines are then clipped to that outline in turn.
                        brListOrdered[bridgeIndex].Outline = PolygonOps.Buffer(PolygonOps.Buffer(PolygonOps.Intersect(brListOrdered[bridgeIndex].Outline, brListOrdered[o1Offset].Outline, FillRule.NonZero), margin, PlateShape.Round), -margin, PlateShape.Round);
                        brListOrdered[bridgeIndex].OffsetOutline = PolygonOps.Intersect(PolygonOps.Intersect(brListOrdered[bridgeIndex].OffsetOutline, brListOrdered[o1Offset].OffsetOutline, FillRule.NonZero), PolygonOps.Buffer(brListOrdered[bridgeIndex].Outline, session.Configuration.BR_Offset * 10000000f, PlateShape.Round), FillRule.NonZero);
                        brListOrdered[bridgeIndex].FillOutline = PolygonOps.Intersect(PolygonOps.Intersect(brListOrdered[bridgeIndex].FillOutline, brListOrdered[o1Offset].FillOutline, FillRule.NonZero), brListOrdered[bridgeIndex].OffsetOutline, FillRule.NonZero);
                        brListOrdered.RemoveAt(o1Offset);
                        o1Offset--;
                        bridgeIndex--;
                        break;
                    }
                }
            }
            a.Bridges.Bridges = brListOrdered;
        }

        /// <summary>
        /// For each bridge, the outline is tessellated as a bottom cap at LayerHeight - 2b and a
        /// top cap at LayerHeight; the boolean argument differs between the two calls. Side walls
        /// centred at LayerHeight - b with half-height b span exactly between the caps.
        /// </summary>
        public static List<Tuple<Model3, Bridge>> BuildBridgeModels(ContourLayer[] a, float b)
        {
            List<Tuple<Model3, Bridge>> models = new List<Tuple<Model3, Bridge>>();
            float thickness = b;
            foreach (ContourLayer slice in a)
            {
                foreach (SliceLayer region in slice.GetRegions())
                {
                    foreach (Bridge bridge in region.Bridges.Bridges)
                    {
                        List<Point3> vertices = new List<Point3>();
                        List<int> indices = new List<int>();
                        PolygonTools.Tessellate(bridge.Outline, ref vertices, ref indices, 10000000d, slice.LayerHeight - thickness * 2f, true, vertices.Count);
                        PolygonTools.Tessellate(bridge.Outline, ref vertices, ref indices, 10000000d, slice.LayerHeight, false, vertices.Count);
                        AddSideWalls(bridge.Outline, ref vertices, ref indices, slice.LayerHeight - thickness, thickness);
                        models.Add(new Tuple<Model3, Bridge>(new Model3(vertices, indices), bridge));
                    }
                }
            }
            return models;
        }

        /// <summary>
        /// Each polygon becomes a ring of vertex pairs, at z d - e and d + e, with two triangles
        /// per edge, and a closing quad joins the last pair to the first. For a three-point path
        /// the pairs are 0–5, the edges give (2,1,0),(2,3,1),(4,3,2),(4,5,3), and the closing quad
        /// gives (0,1,4),(1,5,4).
        /// </summary>
        private static void AddSideWalls(PolygonSet a, ref List<Point3> vertices, ref List<int> c, float d, float e)
        {
            for (int polygonIndex = 0; polygonIndex < a.Count; polygonIndex++)
            {
                // Remembers where this polygon's first vertex pair starts, so the closing quad can
                // refer back to it.
                int verticesCount = vertices.Count;
                for (int i = 0; i < a[polygonIndex].Count - 1; i++)
                {
                    if (i == 0)
                    {
                        double X = a[polygonIndex][i].First / 10000000d;
                        double Y = a[polygonIndex][i].Second / 10000000d;
                        vertices.Add(new Point3(X, Y, d - e));
                        vertices.Add(new Point3(X, Y, d + e));
                    }

                    // count indexes the new pair; count - 2 and count - 1 are the previous pair,
                    // so the six indices form two triangles across the edge.
                    int count = vertices.Count;
                    double x0 = a[polygonIndex][i + 1].First / 10000000d;
                    double y0 = a[polygonIndex][i + 1].Second / 10000000d;
                    vertices.Add(new Point3(x0, y0, d - e));
                    vertices.Add(new Point3(x0, y0, d + e));
                    c.Add(count);
                    c.Add(count - 1);
                    c.Add(count - 2);
                    c.Add(count);
                    c.Add(count + 1);
                    c.Add(count - 1);
                }
                if (a[polygonIndex].Count > 0)
                {
                    c.Add(verticesCount);
                    c.Add(verticesCount + 1);
                    c.Add(vertices.Count - 2);
                    c.Add(verticesCount + 1);
                    c.Add(vertices.Count - 1);
                    c.Add(vertices.Count - 2);
                }
            }
        }
    }
}
