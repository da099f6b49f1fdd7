using Melvidor.Data;

namespace Toolpath.Segments
{
    /// <summary>
    /// Represents a helper class for segmenting material contours.
    /// </summary>
    public class ToolpathSegment : PathSegment
    {
        /// <summary>
        /// This adds a per-segment feedrate and layer number on top of the base segment, for G-code
        /// output.
        /// </summary>
        public double GetFeedrate()
        { return feedrate; }
        public void SetFeedrate(double a)
        { feedrate = a; }
        private double feedrate;

        public int GetLayer()
        { return layer; }
        public void SetLayer(int a)
        { layer = a; }
        private int layer;

        /// <summary>
        /// Copies the segment's ends, feature and tool and carries the given value as its feedrate.
        /// </summary>
        public ToolpathSegment(PathSegment segment, double feedrate) : base(segment)
        {
            SetFeedrate(feedrate);
        }
    }
}
