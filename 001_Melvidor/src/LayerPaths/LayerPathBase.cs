/*
 * Chooses a seam point for every outer and hole contour of a slice layer, then rotates each
 * contour so its path starts there. BuildPaths gathers the two ends of every infill path and
 * passes them to ProcessContour. When contours print from outside and the seam type is 0,
 * ProcessContour joins a contour to the nearest unclaimed infill end within a length limit,
 * reversing that infill path if needed. Otherwise the subclass's ComputeSeamPoint picks the seam.
 * Seams are appended to the layer's seam point list, which BuildPaths returns, and AddSeamPoints
 * is a separate static pass that anchors inner-group contours near seams already placed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LongGeometry;
using PathGeometry;
using PolygonGeometry;
using SeamPlanning;
using Slicer.Toolpath;
using Melvidor.Configuration;
using Melvidor.Data;

namespace LayerPaths {
    public abstract class LayerPathBase {
        private readonly bool isOuter;

        private readonly Configuration configuration;

        /// <summary>
        /// Filled from outside through SetSeamPoints and read by subclasses in ComputeSeamPoint;
        /// the getter hands back this same list reference, so changes made through it are seen
        /// here.
        /// </summary>
        private List<Point3> seamPoints;

        /// <summary>
        /// Picks the seam only for a contour that was not joined to an infill end; ProcessContour
        /// converts the result with ToIntPoint before storing it as the anchor.
        /// </summary>
        protected abstract Point3 ComputeSeamPoint(Printing.Contours.PrintObject contour);

        public bool GetIsOuter() {
            return isOuter;
        }

        public Configuration GetConfiguration() {
            return configuration;
        }

        public List<Point3> GetSeamPoints() {
            return seamPoints;
        }

        public void SetSeamPoints(List<Point3> points) {
            seamPoints = points;
        }


        protected LayerPathBase(Configuration configuration,
                                bool isOuter) {
            this.configuration = configuration;
            this.isOuter = isOuter;
        }

        public IEnumerable<LongPair> BuildPaths(SliceLayer layer) {
            // Each tuple holds the start of an infill path's first segment and the end of its last
            // segment, in the order of the infill segment list, so a tuple index is also an index
            // into that list.
            List<Tuple<LongPair, LongPair>> tuples = new List<Tuple<LongPair, LongPair>>();
            tuples.AddRange(from p
                            in layer.GetInfillPaths().GetInfillSegments()
                            select new Tuple<LongPair, LongPair>(p.Segments.First().StartPoint.ToIntPoint(),
                                                                 p.Segments.Last().EndPoint.ToIntPoint()));
            // Outer contours run before holes, so when both are nearest to the same infill end,
            // the outer contour claims it and the hole never sees it.
            foreach (var contour in layer.GetOuterContours()) ProcessContour(layer, tuples, contour);

            foreach (var contour in layer.GetHoleContours()) ProcessContour(layer, tuples, contour);

            // Returns the layer's own seam list, which ProcessContour appended to, not this
            // object's seamPoints field.
            return layer.GetSeamPoints();
        }

        private void ProcessContour(SliceLayer layer,
                                    List<Tuple<LongPair, LongPair>> infillEnds,
                                    Printing.Contours.PrintObject contour) {
            var minIndex1 = -1;
            var minIndex = -1;
            var rev = false;
            // Joining to infill is only tried in this mode; otherwise minIndex1 stays -1 and the
            // subclass picks the seam.
            if (GetConfiguration().SL_PrintContoursFromOutside
                && GetConfiguration().SeamType == 0)
                minIndex1 = FindNearestInfillSegment(infillEnds,
                                                     contour,
                                                     out minIndex,
                                                     out rev);

            if (minIndex1 != -1) {
                // The claimed end is cleared, not removed, so no later contour joins the same
                // infill path and the indices still match the infill segment list.
                infillEnds[minIndex1] = null;
                var intPoint = contour.GetKind()[minIndex];
                layer.GetSeamPoints().Add(intPoint);
                contour.SetAnchor(intPoint);
                layer.GetInfillPaths().GetInfillSegments()[minIndex1].Visited = true;
                // rev means the infill path's start was the nearest end; reversing the segment
                // order and each segment turns that start into the path's end, so the infill
                // finishes at the contour's seam.
                if (rev) {
                    layer.GetInfillPaths().GetInfillSegments()[minIndex1].Segments.Reverse();
                    layer.GetInfillPaths().GetInfillSegments()[minIndex1].Segments.ForEach(p => p.Reverse());
                }
            } else {
                var cutFileContours = ComputeSeamPoint(contour).ToIntPoint();
                layer.GetSeamPoints().Add(cutFileContours);
                contour.SetAnchor(cutFileContours);
            }

            // Runs after both branches, and each of them has just set the anchor, so the non-null
            // assertion holds; the parts are reordered to begin at the seam using the cut
            // settings.
            contour.SetParts(ContourSlicing.SliceLayer.RotateToSeam(contour.GetParts(),
                                                                    contour.GetAnchor()!.Value,
                                                                    GetConfiguration().CutContourStart,
                                                                    GetConfiguration().CutContour));
        }

        private int FindNearestInfillSegment(List<Tuple<LongPair, LongPair>> infillEnds,
                                             Printing.Contours.PrintObject contour,
                                             out int pointIndex,
                                             out bool reverse) {
            var minDistance = double.MaxValue;
            var minIndex = -1;
            pointIndex = -1;
            reverse = false;
            // The limit is scaled by 10,000,000 and squared so it compares directly with squared
            // distances, with no square root needed; a setting of 0.5 gives 5,000,000 and a limit
            // of about 2.5e13.
            float num = GetConfiguration().R_LiftZMinLength * 10000000.0f;
            num *= num;
            // Every unclaimed infill end is tested against every contour vertex. Because the
            // comparisons are strict, the first pair found wins a tie, and at one vertex the
            // infill start is tested before the infill end.
            for (int index = 0; index < infillEnds.Count; ++index) {
                if (infillEnds[index] == null) continue;
                for (int index2 = 0; index2 < contour.GetKind().Count; ++index2) {
                    var item = contour.GetKind()[index2];
                    var intMatrixVector1 = PolygonExtensions.SquaredDistanceTo(infillEnds[index].Item1,
                                                                               item);
                    if (intMatrixVector1 < minDistance && intMatrixVector1 < num) {
                        minDistance = intMatrixVector1;
                        minIndex = index;
                        pointIndex = index2;
                        reverse = true;
                    }

                    var intMatrixVector2 = PolygonExtensions.SquaredDistanceTo(infillEnds[index].Item2,
                                                                               item);
                    if (intMatrixVector2 < minDistance && intMatrixVector2 < num) {
                        minDistance = intMatrixVector2;
                        minIndex = index;
                        pointIndex = index2;
                        reverse = false;
                    }
                }
            }

            // Returns -1 when no end lies under the limit, and pointIndex then also stays -1.
            return minIndex;
        }

        /// <summary>
        /// Gives each unanchored inner-group contour a seam at its point nearest to any existing
        /// anchor, or at its own start when no anchor lies within maxDistance. Anchors are lifted
        /// to Point3 with Z 0 for the search.
        /// </summary>
        public static void AddSeamPoints(SliceLayer layer,
                                         double maxDistance = double.MaxValue) {
            // Collects the anchors that ProcessContour gave outer and hole contours, as the
            // starting set of seams to search from.
            List<Point3> points = new List<Point3>();
            points.AddRange(from contour in layer.GetOuterContours()
                            where contour.GetAnchor() != null
                            select new Point3(contour.GetAnchor()!.Value,
                                              1e7, 0.0));
            points.AddRange(from contour in layer.GetHoleContours()
                            where contour.GetAnchor() != null
                            select new Point3(contour.GetAnchor()!.Value,
                                              1e7, 0.0));

            foreach (var group in layer.GetInnerGroups()) {
                foreach (var contour in group) {
                    // Contours that already have an anchor keep it untouched.
                    if (contour.GetAnchor() == null) {
                        var nearestPoint = FindNearestPoint(points,
                                                            contour.GetParts(),
                                                            out double minDistance,
                                                            out int splitIndex);
                        // When the contour is too far from every seam, the start of its first part
                        // becomes the anchor and the path is not split; with no parts,
                        // FirstOrDefault makes the anchor null.
                        if (minDistance > maxDistance) {
                            contour.SetAnchor(contour.GetParts().FirstOrDefault()?.StartPoint.ToIntPoint());
                            continue;
                        }

                        // Splits the path at the nearest point found, so that a part boundary
                        // exists where the seam will be.
                        PathExtensions.SplitAt(contour.GetParts(),
                                               ref splitIndex,
                                               nearestPoint);
                        // Adding the new seam lets later inner contours chain from it, not only
                        // from outer and hole seams.
                        points.Add(nearestPoint);
                        contour.SetAnchor(nearestPoint.ToIntPoint());
                    }
                }
            }
        }

        protected static Point3 FindNearestPoint(IEnumerable<Point3> points,
                                                 List<PathSegment> segments,
                                                 out double minDistance,
                                                 out int segmentIndex) {
            // The origin, MaxValue and -1 are returned unchanged when points is empty.
            var point3 = new Point3(0.0,
                                    0.0,
                                    0.0);

            minDistance = double.MaxValue;
            segmentIndex = -1;
            foreach (var point in points) {
                var index = PathExtensions.FindNearestPoint(point,
                                                            segments,
                                                            out double distance,
                                                            out var nearest);

                // Strict comparison keeps the first candidate point on a tie.
                if (distance < minDistance) {
                    minDistance = distance;
                    segmentIndex = index;
                    point3 = nearest;
                }
            }

            return point3;
        }
    }
}
