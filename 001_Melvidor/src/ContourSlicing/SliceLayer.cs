/*
 * Holds one slice of a model as outline polygons, path segments and per-region toolpath layers,
 * and turns the outline into printable contour rings. BuildRegions splits the outline into one
 * ToolpathLayer per polygon and gathers their inner regions into the fill area.
 * ApplyContourTrimming then computes entrance and exit points for anchored contours and records a
 * trim region per region, which GenerateInsetContours reads while cutting inner rings and widening
 * enabled bridge outlines. ApplySeamCut finally rotates each inner ring to start at its anchor and
 * trims its ends. All four passes iterate the region list, so BuildRegions or SetRegions must run
 * before them, and length settings are multiplied by 1e7 before any polygon offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using PolygonSets;
using PolygonPaths;
using PrintObject = Printing.Contours.PrintObject;
using FillRule = Clipper2Lib.FillRule;
using PlateShape = Printing.Plates.PlateShape;
using LongPair = LongGeometry.LongPair;
using ContourType = Printing.Enums.ContourType;
using PathExtensions = PathGeometry.PathExtensions;
using GeometryExtensions = Geometry.OffsetExtensions.GeometryExtensions;
using ToolpathLayer = Slicer.Toolpath.SliceLayer;
using PolygonOps = Geometry.Polygons.PolygonExtensions;
using PolygonTools = PolygonGeometry.PolygonExtensions;

namespace ContourSlicing
{
    public class SliceLayer : ICloneable
    {
        /// <summary>
        /// Written only by BuildRegions, which sets it when the gathered fill area has an area
        /// above zero; stays false until then.
        /// </summary>
        private bool hasFillArea;
        /// <summary>
        /// Supplied once by a constructor and read everywhere through GetLayerSettings; Clone
        /// shares the same instance.
        /// </summary>
        private readonly Melvidor.Configuration.Configuration configuration;
        /// <summary>
        /// Set only by the segment-list constructor or SetContours, so the other constructors leave
        /// it null.
        /// </summary>
        private List<PathSegment> contours;
        private PolygonSet outline;
        /// <summary>
        /// Holds the inner regions of all built regions, replaced on each BuildRegions call.
        /// </summary>
        private PolygonSet fillArea;
        /// <summary>
        /// Null until BuildRegions or SetRegions runs; every trimming, inset and seam pass loops
        /// over this list.
        /// </summary>
        private List<ToolpathLayer> regions;
        /// <summary>
        /// Starts equal to thickness in every constructor; after that the two fields change
        /// independently.
        /// </summary>
        private float layerHeight;
        private float thickness;
        private int layerIndex;
        private bool isContourOnly;
        /// <summary>
        /// Every constructor creates a fresh empty RegionSet here, so this is never null after
        /// construction.
        /// </summary>
        private RegionSet infillRegions;
        private PolygonSet supportArea;

        public bool GetHasFillArea()
        {
            return hasFillArea;
        }

        private void SetHasFillArea(bool a)
        {
            hasFillArea = a;
        }

        public Melvidor.Configuration.Configuration GetLayerSettings()
        {
            return configuration;
        }

        /// <summary>
        /// Indexes the contour list directly, so a null list or an out-of-range index throws.
        /// </summary>
        public PathSegment GetContour(int a)
        {
            return GetContours()[a];
        }

        public List<PathSegment> GetContours()
        {
            return contours;
        }

        public void SetContours(List<PathSegment> a)
        {
            contours = a;
        }

        public PolygonSet GetOutline()
        {
            return outline;
        }

        public void SetOutline(PolygonSet a)
        {
            outline = a;
        }

        public PolygonSet GetFillArea()
        {
            return fillArea;
        }

        public void SetFillArea(PolygonSet a)
        {
            fillArea = a;
        }

        public List<ToolpathLayer> GetRegions()
        {
            return regions;
        }

        public void SetRegions(List<ToolpathLayer> a)
        {
            regions = a;
        }

        /// <summary>
        /// Flattens the contour polygons of every region into one PolygonSet through ToPaths; needs
        /// the region list to be set.
        /// </summary>
        public PolygonSet UnionAllRegionPaths()
        {
            return PolygonTools.ToPaths(GetRegions().SelectMany(p => p.GetAllContourPoints()));
        }

        public float LayerHeight
        {
            get
            {
                return layerHeight;
            }
            set
            {
                layerHeight = value;
            }
        }

        public float GetThickness()
        {
            return thickness;
        }

        public void SetThickness(float a)
        {
            thickness = a;
        }

        public int GetLayerIndex()
        {
            return layerIndex;
        }

        public void SetLayerIndex(int a)
        {
            layerIndex = a;
        }

        public bool GetIsContourOnly()
        {
            return isContourOnly;
        }

        public void SetIsContourOnly(bool a)
        {
            isContourOnly = a;
        }

        public RegionSet GetInfillRegions()
        {
            return infillRegions;
        }

        public void SetInfillRegions(RegionSet a)
        {
            infillRegions = a;
        }

        public PolygonSet GetSupportArea()
        {
            return supportArea;
        }

        public void SetSupportArea(PolygonSet a)
        {
            supportArea = a;
        }

        /// <summary>
        /// Copies the given contour through CopyPaths instead of keeping the caller's reference; a
        /// null contour leaves the outline null.
        /// </summary>
        public SliceLayer(int layerIndex, float thickness, PolygonSet contour, Melvidor.Configuration.Configuration configuration)
        {
            infillRegions = new RegionSet();
            SetLayerIndex(layerIndex);
            LayerHeight = thickness;
            SetThickness(thickness);
            SetOutline(contour != null ? PolygonTools.CopyPaths(contour) : null);
            this.configuration = configuration;
        }

        /// <summary>
        /// Leaves outline and contours null, so SetOutline has to be called before BuildRegions can
        /// split anything.
        /// </summary>
        public SliceLayer(int layerIndex, float thickness, Melvidor.Configuration.Configuration configuration)
        {
            infillRegions = new RegionSet();
            SetLayerIndex(layerIndex);
            LayerHeight = thickness;
            SetThickness(thickness);
            this.configuration = configuration;
        }

        /// <summary>
        /// Layer index stays at its default 0, and the outline starts as a new PolygonSet(0) rather
        /// than null.
        /// </summary>
        public SliceLayer(List<PathSegment> elements, float thickness, Melvidor.Configuration.Configuration configuration)
        {
            infillRegions = new RegionSet();
            SetContours(elements);
            LayerHeight = thickness;
            SetThickness(thickness);
            this.configuration = configuration;
            SetOutline(new PolygonSet(0));
        }

        /// <summary>
        /// MemberwiseClone copies every field, then contours, outline, fill area and regions are
        /// replaced by copies; configuration, infill regions and support area still refer to the
        /// same objects as the source.
        /// </summary>
        public virtual object Clone()
        {
            SliceLayer a = (SliceLayer)MemberwiseClone();

            // Each segment is rebuilt from its start point, end point and feature; a null list
            // stays null through the null-conditional.
            a.SetContours(GetContours()?.Select(s => new PathSegment(s.StartPoint, s.EndPoint, s.GetFeature())).ToList());
            a.SetOutline(GetOutline() != null ? PolygonTools.CopyPaths(GetOutline()) : null);
            a.SetFillArea(GetFillArea() != null ? PolygonTools.CopyPaths(GetFillArea()) : null);
            a.SetRegions(GetRegions()?.Select(s => (ToolpathLayer)s.Clone()).ToList());
            return a;
        }

        public void BuildRegions(bool oneLineContourEnabled)
        {
            // Empty polygons are dropped before a ToolpathLayer is made for each remaining one, so
            // every region has at least one point.
            SetRegions(PolygonTools.SplitIntoPolygons(GetOutline()).Where(s => s.Count > 0).Select(p => new ToolpathLayer(GetLayerSettings(), p, oneLineContourEnabled)).ToList());
            // Must follow SetRegions, since the fill area is read from the newly built regions'
            // inner regions.
            SetFillArea(PolygonTools.ToPaths(GetRegions().SelectMany((ToolpathLayer p) => p.GetInnerRegion())));
            SetHasFillArea(PolygonTools.Area(GetFillArea()) > 0d);
        }

        /// <summary>
        /// Handling cut lines and ends of the outlines.
        /// </summary>
        /// <param name="preview"></param>
        public void ApplyContourTrimming(bool preview)
        {
            // For each anchored contour, either both lead points are computed or, in preview with
            // at most one contour, both are reset to the origin.
            foreach (ToolpathLayer region in GetRegions())
            {
                // needed to calculate the cuts
                region.SetTrimRegion(new PolygonSet(0));
                foreach (PrintObject b in region.MergeContours())
                {
                    if (b.GetAnchor().HasValue && !b.IsEmpty())
                    {
                        if (!preview || GetLayerSettings().SL_ContourQuantity > 1)
                        {
                            Point3 elementCentralPoint = b.GetParts().First().StartPoint;
                            Point3 tempLastPoint = b.GetParts().Last().EndPoint;

                            // cutAngle is 2π minus the angle at the anchor between end and start;
                            // half of it is the turn used for each lead so they open in opposite
                            // senses.
                            double cutAngle = 2 * Math.PI - Point3.AngleAtPoint(tempLastPoint, new Point3(b.GetAnchor().Value, 1e7, 0d), elementCentralPoint);
                            Point3 newStartPoint = ComputeArcPoint(new Point3(b.GetAnchor().Value, 1e7, 0d), elementCentralPoint, cutAngle / 2.0d, GetLayerSettings().ContourEntranceLength, true);
                            Point3 newEndPoint = ComputeArcPoint(new Point3(b.GetAnchor().Value, 1e7, 0d), tempLastPoint, cutAngle / 2.0d, GetLayerSettings().ContourExitLength, false);

                            // Each test segment starts 0.001 along its lead direction instead of
                            // at the contour point, so it does not begin on the contour it is
                            // checked against.
                            Point3 startVector = new Point3(newStartPoint.X - elementCentralPoint.X, newStartPoint.Y - elementCentralPoint.Y, 0).Normalize();
                            Point3 startIntersectionPoint = new Point3(elementCentralPoint.X + startVector.X * 0.001, elementCentralPoint.Y + startVector.Y * 0.001, 0d);

                            Point3 endVector = new Point3(newEndPoint.X - tempLastPoint.X, newEndPoint.Y - tempLastPoint.Y, 0).Normalize();
                            Point3 endIntersectionPoint = new Point3(tempLastPoint.X + endVector.X * 0.001, tempLastPoint.Y + endVector.Y * 0.001, 0d);

                            bool insideStart = PolygonTools.CrossesSegmentScaled(region.GetAllContourPoints(), startIntersectionPoint.ToIntPoint(), newStartPoint.ToIntPoint());
                            bool insideEnd = PolygonTools.CrossesSegmentScaled(region.GetAllContourPoints(), endIntersectionPoint.ToIntPoint(), newEndPoint.ToIntPoint());

                            // A lead whose segment crosses the region's contours is not used; the
                            // position falls back to the origin.
                            if (!insideStart)
                            {
                                b.SetPosition(newStartPoint);
                            }
                            else
                            {
                                b.SetPosition(new Point3(0, 0, 0));
                            }

                            if (!insideEnd)
                            {
                                b.SetOffset(newEndPoint);
                            }
                            else
                            {
                                b.SetOffset(new Point3(0, 0, 0));
                            }

                            // The five-point polygon spans anchor, both contour ends and both lead
                            // points; shrinking then growing the whole trim region by 100000 drops
                            // parts narrower than twice that.
                            if (GetLayerSettings().CutInfillPushContoursEnabled && (!insideStart || !insideEnd))
                            {
                                region.GetTrimRegion().Add(new Polygon2(0) { b.GetAnchor().Value, elementCentralPoint.ToIntPoint(), newStartPoint.ToIntPoint(), newEndPoint.ToIntPoint(), tempLastPoint.ToIntPoint() });
                                region.SetTrimRegion(PolygonOps.Buffer(region.GetTrimRegion(), -100000d, PlateShape.Square));
                                region.SetTrimRegion(PolygonOps.Buffer(region.GetTrimRegion(), 100000d, PlateShape.Square));
                            }
                        }
                        else
                        {
                            b.SetPosition(new Point3(0, 0, 0));
                            b.SetOffset(new Point3(0, 0, 0));
                        }
                    }
                }
                // Drops outer contours left with zero parts after merging.
                region.GetOuterContours().RemoveAll(s => s.GetParts().Count == 0);
            }
        }

        /// <summary>
        /// Create the inner contours of each region. Defines:
        /// <PRE>
        /// -  inner contours
        /// -  outer region inside the contours
        /// -  areas of the bridges
        /// </PRE>
        /// </summary>
        /// <param name="a">isFirstLayer</param>
        public void GenerateInsetContours(bool a)
        {
            // Example: first layer with EnableFirstLayer on, EnableRaft off and
            // EnableFirstLayerNoRaft on picks FLNR_InnerContourOffset; any later layer always uses
            // SL_InnerContourOffset.
            float offset = a && GetLayerSettings().EnableFirstLayer ? (GetLayerSettings().EnableRaft || !GetLayerSettings().EnableFirstLayerNoRaft) ? GetLayerSettings().FL_InnerContourOffset : GetLayerSettings().FLNR_InnerContourOffset : GetLayerSettings().SL_InnerContourOffset;
            float microMeter = offset * 1e+07f;
            float halfLineWidth = microMeter / 2.0f;

            foreach (ToolpathLayer region in GetRegions())
            {
                // Cleared first so repeated calls do not stack rings from an earlier run.
                region.GetInnerGroups().Clear();

                PolygonSet tempPolygon = region.GetAllContourPoints();

                // Only bridges whose IsEnabled flag is set take part, both here and in the bridge
                // loop further down.
                foreach (ToolpathLayer.BridgeCollection.Bridge bridgeData in region.Bridges.Bridges.Where(bridgeData => bridgeData.IsEnabled))
                {
                    // Each enabled bridge outline, shrunk by the contour offset, is cut out before
                    // the rings are computed, so rings avoid bridge areas.
                    tempPolygon = PolygonOps.Difference(
                        tempPolygon,
                        PolygonOps.Buffer(
                            bridgeData.Outline,
                            -GetLayerSettings().SL_ContourOffset * 1e+07f,
                            PlateShape.Miter
                        ),
                        FillRule.NonZero
                    );
                }

                tempPolygon = GeometryExtensions.Smooth(tempPolygon, GetLayerSettings().SimplifyPolygonModel * 1e+07f);
                // The buffer region is the bridge-free, smoothed outline minus the trim region
                // from ApplyContourTrimming.
                region.SetBufferRegion(PolygonOps.Difference(tempPolygon, region.GetTrimRegion(), FillRule.NonZero));

                PolygonSet outerLineContourCopy = PolygonTools.CopyPaths(region.GetTrimRegion());

                float contourOffset = GetLayerSettings().SL_ContourOffset * 1e+07f;

                // The first inset is the contour offset plus half a line width; later insets use a
                // full width. Example: SL_ContourOffset 0.1 and offset 0.4 give 3e6 first, then
                // 4e6.
                contourOffset += (microMeter / 2.0f);

                PolygonSet hatching = new PolygonSet(0);
                PolygonSet polygonTemp = null;

                // Runs SL_ContourQuantity minus 1 times, so 3 gives two inner rings and 1 or 0
                // gives none; -1 keeps going until the polygon is shrunk away.
                for (int i = 0; (i < GetLayerSettings().SL_ContourQuantity - 1 || GetLayerSettings().SL_ContourQuantity == -1) && tempPolygon.Count > 0; i++)
                {
                    tempPolygon = PolygonOps.Buffer(tempPolygon, -contourOffset, PlateShape.Miter);
                    // The trim copy grows by the same step as the outline shrinks, keeping each
                    // ring cut back from the trimmed area by a matching margin.
                    outerLineContourCopy = PolygonOps.Buffer(outerLineContourCopy, contourOffset, PlateShape.Miter);
                    contourOffset = microMeter;

                    PolygonSet polygon = GeometryExtensions.Smooth(PolygonOps.SmoothCorners(PolygonOps.Difference(PolygonTools.SmoothOffset(tempPolygon, halfLineWidth), outerLineContourCopy, FillRule.NonZero), 0.001), GetLayerSettings().SimplifyPolygonModel * 1e+07f);
                    // polygonTemp keeps the first ring only; it stays null if the loop never runs.
                    if (polygonTemp == null)
                    {
                        polygonTemp = polygon;
                    }
                    List<PrintObject> structureElements = new List<PrintObject>();

                    // Each closed polygon becomes its own PrintObject, and the ring's objects form
                    // one inner group.
                    foreach (Polygon2 points in polygon)
                    {
                        PrintObject element = new PrintObject();
                        element.SetKind(points);
                        structureElements.Add(element);
                    }

                    region.AddContourEdges(structureElements, ContourType.ModelInvisibleContour);

                    region.GetInnerGroups().Add(structureElements);
                    hatching = polygon;
                }

                // With rings, the outer region is the last ring shrunk by half the chosen offset;
                // without rings it is the contour shrunk by SL_ContourOffset.
                region.SetOuterRegion(region.GetInnerGroups().Any() ?
                    PolygonOps.Buffer(hatching, -offset / 2f * 1e+07f, PlateShape.Miter) :
                    PolygonOps.Buffer(region.GetAllContourPoints(), -GetLayerSettings().SL_ContourOffset * 1e+07f, PlateShape.Miter));

                // The band between the contour shrunk by SL_ContourOffset and the first ring
                // shrunk by half of SL_InnerContourOffset.
                PolygonSet translatedPolygon = PolygonOps.Difference(PolygonOps.Buffer(region.GetAllContourPoints(), -GetLayerSettings().SL_ContourOffset * 1e+07f, PlateShape.Miter), PolygonOps.Buffer(polygonTemp, -GetLayerSettings().SL_InnerContourOffset / 2.0 * 10000000, PlateShape.Miter), FillRule.NonZero);

                foreach (ToolpathLayer.BridgeCollection.Bridge bridgeData in region.Bridges.Bridges.Where(bridgeData => bridgeData.IsEnabled))
                {
                    PolygonSet expolygonFill = PolygonTools.OffsetAndSimplify(
                        PolygonOps.Difference(tempPolygon, bridgeData.OffsetOutline, FillRule.NonZero),
                        GetLayerSettings().BR_InfillIncrement,
                        GetLayerSettings().SimplifyPolygonModel * 1e+07f);

                    PolygonOps.Union(PolygonOps.Buffer(bridgeData.OffsetOutline,
                        GetLayerSettings().BR_InfillIncrement * 1e+07f, PlateShape.Miter),
                        expolygonFill,
                        FillRule.NonZero
                    );

                    // Each enabled bridge's offset outline is widened by that band.
                    bridgeData.OffsetOutline = PolygonOps.Union(
                        bridgeData.OffsetOutline, translatedPolygon, FillRule.NonZero
                        );
                }
            }
        }

        /// <summary>
        /// Create Z-seams on multi-contours
        /// </summary>
        public void ApplySeamCut()
        {
            // Rings without an anchor are left in their current order and length.
            foreach (ToolpathLayer region in GetRegions())
            {
                foreach (List<PrintObject> list in region.GetInnerGroups())
                {
                    foreach (PrintObject element in list)
                    {
                        if (element.GetAnchor().HasValue)
                        {
                            element.SetParts(
                                RotateToSeam(element.GetParts(),
                                    element.GetAnchor().Value,
                                    GetLayerSettings().CutContourSecondStart,
                                    GetLayerSettings().CutContourSecond)
                            );
                        }
                    }
                }
                // Empty elements are removed before empty groups, so a group emptied by the first
                // step is dropped by the second.
                region.GetInnerGroups().ForEach(p => p.RemoveAll(pp => pp.GetParts().Count == 0));
                region.GetInnerGroups().RemoveAll(p => p.Count == 0);
            }
        }

        /// <summary>
        /// Returns a new list starting at the seam; an empty path returns an empty list. Example:
        /// [s0,s1,s2,s3] with the seam at s2 gives [s2,s3,s0,s1] before trimming.
        /// </summary>
        public static List<PathSegment> RotateToSeam(List<PathSegment> path, LongPair seamPoint, float startTrim, float endTrim)
        {
            var list = new List<PathSegment>();
            if (path.Count > 0)
            {
                // An exact integer match on a segment start is tried first; only when none matches
                // is the nearest point searched.
                var index = path.FindIndex((s) => s.StartPoint.ToIntPoint() == seamPoint);
                if (index < 0)
                {
                    Point3 ih;
                    // This split changes the caller's path list, adding a segment break at the
                    // nearest point so rotation can start there.
                    index = FindNearestPointIndex(path, new Point3(seamPoint, 1e7, 0d), out ih);
                }

                list.AddRange(path.Skip(index));
                list.AddRange(path.Take(index));

                PathExtensions.TrimStart(list, startTrim);
                PathExtensions.TrimEnd(list, endTrim);
            }

            return list;
        }

        /// <summary>
        /// Returns the point on the ray from a, turned by c from the direction toward b, whose
        /// distance to b is d. Example: |ab| 3, c π/2, d 5 gives projectedLength 0 and rayDistance
        /// 4, a point 4 from a and 5 from b.
        /// </summary>
        public static Point3 ComputeArcPoint(Point3 a, Point3 b, double c, double d, bool e)
        {
            var distance = a.Distance2(b);
            var isAcute = c % 3.1415926535897931 < 1.5707963267948966;
            var distanceSquared = distance * distance;
            var dSquared = d * d;
            // projectedLength is the projection of |ab| onto the ray. For obtuse angles, the supplement is
            // used and the sign of projectedLength flips in rayDistance.
            var projectedLength = System.Math.Cos(isAcute ? c : 3.1415926535897931 - c) * distance;
            var rootTerm = System.Math.Sqrt(-(distanceSquared - projectedLength * projectedLength) + dSquared);
            // Both branches reduce to |ab|·cos c plus rootTerm, so the larger solution is taken;
            // if d is shorter than b's distance from the ray, Sqrt gets a negative value and
            // returns NaN.
            var rayDistance = isAcute ? (rootTerm + projectedLength) : (rootTerm - projectedLength);
            // e picks the rotation sense, so start and end leads turn opposite ways from the
            // anchor.
            var position = (new Point3(a.X - b.X, a.Y - b.Y, 0)).RotateZ(e ? c : (-c));
            position.Normalize();
            position *= rayDistance;
            // The direction from b to a, rotated by ±c and scaled to rayDistance, is subtracted from a.
            // This walks from a away toward the b side.
            return new Point3(a.X - position.X, a.Y - position.Y, 0);
        }

        /// <summary>
        /// The nearest point is split into the list in place; SplitAt may move the returned index
        /// to the segment that now starts there. The distance is discarded.
        /// </summary>
        public static int FindNearestPointIndex(List<PathSegment> a, Point3 b, out Point3 c)
        {
            double dist;
            int result = PathExtensions.FindNearestPoint(b, a, out dist, out c);
            PathExtensions.SplitAt(a, ref result, c);
            return result;
        }

        /// <summary>
        /// Returns the index of the nearest contour point, inserting that point into the polygon
        /// right after a[num] unless it already sits at num or num+1.
        /// </summary>
        public static int InsertPointIndex(Polygon2 a, LongPair b)
        {
            int num = PolygonTools.NearestPointOnContour(b, a, out double ih, out LongPair i, false);

            if (a[num] != i)
            {
                num++;
                // Example: [p0,p1,p2] with nearest point q on p1–p2 and num 1 becomes [p0,p1,q,p2]
                // and returns 2; at the last vertex Insert at Count appends.
                if (num >= a.Count || a[num] != i)
                {
                    a.Insert(num, i);
                }
            }
            return num;
        }

        /// <summary>
        /// The base layer has no extra region and returns null; derived layers can override it.
        /// </summary>
        public virtual PolygonSet GetExtraRegion()
        {
            return null;
        }

        /// <summary>
        /// Plain holder for the derived areas of one layer, each null until its setter runs.
        /// </summary>
        public class RegionSet
        {
            private PolygonSet expandedSupportArea;
            private PolygonSet lowerLayerArea;
            private PolygonSet overhangArea;
            private PolygonSet bottomArea;
            private PolygonSet bridgeArea;

            public PolygonSet GetExpandedSupportArea()
            {
                return expandedSupportArea;
            }

            public void SetExpandedSupportArea(PolygonSet a)
            {
                expandedSupportArea = a;
            }

            public PolygonSet GetLowerLayerArea()
            {
                return lowerLayerArea;
            }

            public void SetLowerLayerArea(PolygonSet a)
            {
                lowerLayerArea = a;
            }

            public PolygonSet GetOverhangArea()
            {
                return overhangArea;
            }

            public void SetOverhangArea(PolygonSet a)
            {
                overhangArea = a;
            }

            public PolygonSet GetBottomArea()
            {
                return bottomArea;
            }

            public void SetBottomArea(PolygonSet a)
            {
                bottomArea = a;
            }

            public PolygonSet GetBridgeArea()
            {
                return bridgeArea;
            }

            public void SetBridgeArea(PolygonSet a)
            {
                bridgeArea = a;
            }
        }
    }
}
