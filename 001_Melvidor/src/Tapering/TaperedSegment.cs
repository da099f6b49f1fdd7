/*
 * Extends the segment with a width at each end, so that building geometry yields a ValuedSegment
 * whose width varies along its length. Reverse keeps each width paired with its endpoint, and fill
 * connectors are given a smaller contour type when geometry is built.
 */
using LongGeometry.Segments;
using Printing.Enums;
using Printing.Extrusion;
using Melvidor.Data;

namespace Tapering
{
    public class TaperedSegment : Segment
    {
        private long startWidth;

        private long endWidth;

        public long StartWidth
        {
            get
            {
                return startWidth;
            }
            set
            {
                startWidth = value;
            }
        }

        public long EndWidth
        {
            get
            {
                return endWidth;
            }
            set
            {
                endWidth = value;
            }
        }

        /// <summary>
        /// Takes the endpoints of the given segment; the role defaults to the segment's own.
        /// </summary>
        public TaperedSegment(Segment segment, long startWidth, long endWidth)
            : this(segment, startWidth, endWidth, segment.Role)
        {
        }

        /// <summary>
        /// The base constructor sets the role to Unknown, so the given role is assigned after it.
        /// </summary>
        public TaperedSegment(Segment segment, long startWidth, long endWidth, ExtrusionRole role)
            : base(segment.StartPoint, segment.EndPoint)
        {
            Role = role;
            StartWidth = startWidth;
            EndWidth = endWidth;
        }

        /// <summary>
        /// Widths are divided by the same 1e7 factor used when converting the endpoints to Point3.
        /// </summary>
        public override PathSegment BuildGeometry(ContourType a)
        {
            ValuedSegment valuedSegment = new ValuedSegment(new Point3(StartPoint, 1e7), new Point3(EndPoint, 1e7), Role, StartWidth / 10000000.0, EndWidth / 10000000.0);
            valuedSegment.SetTool(AdjustContourType(a, Role));
            return valuedSegment;
        }

        /// <summary>
        /// Swaps the widths after the base swaps the endpoints, so each width stays with the point
        /// it belongs to.
        /// </summary>
        public override void Reverse()
        {
            base.Reverse();
            long newStartWidth = EndWidth;
            long newEndWidth = StartWidth;
            StartWidth = newStartWidth;
            EndWidth = newEndWidth;
        }

        /// <summary>
        /// For fill connectors, SupportInterfaceInfill becomes SupportInterfaceSmall and any other
        /// type becomes VisibleSmallConnector; every other role keeps the given type.
        /// </summary>
        private static ContourType AdjustContourType(ContourType a, ExtrusionRole b)
        {
            if (b == ExtrusionRole.FillConnector)
            {
                if (a == ContourType.SupportInterfaceInfill)
                {
                    return ContourType.SupportInterfaceSmall;
                }
                return ContourType.VisibleSmallConnector;
            }
            return a;
        }
    }
}
