/*
 * Picks a contour's seam from the end points of its parts: near the first stored seam point when
 * one exists, otherwise the end point with the highest Y.
 */
using System.Linq;
using LayerPaths;
using Melvidor.Configuration;
using Melvidor.Data;

namespace SeamPlanning {
    public class SeamPointPlanner : LayerPathBase {
        public SeamPointPlanner(Configuration configuration,
                                bool isOuter)
            : base(configuration,
                   isOuter) { }


        protected override Point3 ComputeSeamPoint(Printing.Contours.PrintObject contour) {
            Point3 seamPoint;

            // Both candidates start at the first part's end. The loop keeps the end nearest to the
            // first stored seam in seamPoint, and in seamPoint2 the best end found before it.
            if (GetSeamPoints() != null && GetSeamPoints().Count > 0) {
                seamPoint = contour.GetParts().First().EndPoint;
                Point3 seamPoint2 = contour.GetParts().First().EndPoint;
                var lastPoint = GetSeamPoints().First();

                double minDist = double.MaxValue;

                foreach (var vector in contour.GetParts()) {
                    double distance = lastPoint.DistanceSquared(vector.EndPoint);
                    if (distance < minDist) {
                        seamPoint2 = seamPoint;
                        seamPoint = vector.EndPoint;
                        minDist = distance;
                    }
                }

                // FindIndex gives the first part whose end equals each candidate, or -1.
                int distIndex = contour.GetParts().FindIndex(p => p.EndPoint == seamPoint);
                int distIndex2 = contour.GetParts().FindIndex(p => p.EndPoint == seamPoint2);

                // An exact hit, with minDist 0, keeps the nearest point. Otherwise, if either
                // candidate is at index 0 and neither is at index 1, the first part's end wins:
                // indices 0 and 4 give part 0, while 0 and 1 fall through.
                if (distIndex != -1 && distIndex2 != -1 && minDist != 0) {
                    if (distIndex == 0 || distIndex2 == 0) {
                        if (distIndex != 1 && distIndex2 != 1) {
                            seamPoint = contour.GetParts()[0].EndPoint;
                            return seamPoint;
                        }

                    }

                    // Takes whichever candidate comes later in the part list, so indices 3 and 5
                    // give the end of part 5.
                    seamPoint = contour.GetParts()[System.Math.Max(distIndex, distIndex2)].EndPoint;

                }

            } else {
                // With no stored seams, takes the end point with the largest Y; OrderBy is stable,
                // so among equal Y values the last such part in list order wins. Both branches
                // need at least one part.
                seamPoint = contour.GetParts().OrderBy(p => p.EndPoint.Y).Last().EndPoint;
            }

            return seamPoint;
        }
    }
}
