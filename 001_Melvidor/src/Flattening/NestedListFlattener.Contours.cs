using LongGeometry;
using System.Collections.Generic;

namespace Flattening
{
    /// <summary>
    /// The rest of NestedListFlattener: a polygon as its outer contour and its holes (null when it
    /// has none), as ListComparers.ToPolygonsWithHoles fills it.
    /// </summary>
    public partial class NestedListFlattener
    {
        private List<LongPair> outerContour;

        private List<List<LongPair>> holeContours;

        public List<LongPair> GetOuterContour() => this.outerContour;

        public void SetOuterContour(List<LongPair> contour) => this.outerContour = contour;

        public List<List<LongPair>> GetHoleContours() => this.holeContours;

        public void SetHoleContours(List<List<LongPair>> contours) => this.holeContours = contours;
    }
}
