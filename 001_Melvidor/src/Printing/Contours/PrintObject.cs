/*
 * Holds one printable contour: a polygon, position and offset points, an optional anchor and a
 * list of path segments. SetKind stores the polygon and also records whether it is clockwise, and
 * IsValid reports that stored flag, so a fresh instance is invalid until SetKind is called. Clone
 * builds a new instance with new point and segment objects. Reverse flips the contour by reversing
 * the polygon and segments and swapping position with offset.
 */
using PolygonPaths;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using LongGeometry;
using App.ToolpathPlanning;
using PolygonGeometry;

namespace Printing.Contours
{
    public class PrintObject : ICloneable
    {
        #region DataFields
        private bool isClockwise;
        private Polygon2 polygonType;
        private Point3 position;
        private Point3 offset;

        private LongPair? anchor;
        private List<PathSegment> parts;
        #endregion
        #region get set
        public Polygon2 GetKind()
        {
            return polygonType;
        }

        public void SetKind(Polygon2 value)
        {
            polygonType = value;
            // The orientation is cached on every polygon change, so IsValid can read it without
            // recomputing.
            isClockwise = PolygonExtensions.IsClockwise(polygonType);
        }

        public Point3 GetPosition()
        {
            return position;
        }

        public void SetPosition(Point3 value)
        {
            position = value;
        }
        public Point3 GetOffset()
        {
            return offset;
        }

        public void SetOffset(Point3 value)
        {
            offset = value;
        }

        public LongPair? GetAnchor()
        {
            return anchor;
        }

        public void SetAnchor(LongPair? value)
        {
            anchor = value;
        }

        public bool IsEmpty()
        {
            return GetParts().Count() == 0;
        }

        public List<PathSegment> GetParts()
        {
            return parts;
        }

        public void SetParts(List<PathSegment> value)
        {
            parts = value;
        }
        public bool IsValid()
        {
            return isClockwise;
        }
        #endregion
        #region public functions
        /// <summary>
        /// Create copy instance of current
        /// </summary>
        /// <returns>Clone of current instance</returns>
        public object Clone()
        {
            var poly = new PrintObject();
            poly.SetKind(PolygonExtensions.ToPath(GetKind()));
            // A null position or offset stays null in the copy rather than being passed to the
            // Point3 constructor.
            poly.SetPosition(GetPosition() != null ? new Point3(GetPosition()) : null);
            poly.SetOffset(GetOffset() != null ? new Point3(GetOffset()) : null);
            poly.SetParts(GetParts().Select(s => new PathSegment(s)).ToList());
            poly.SetAnchor(GetAnchor());
            // Overwrites the flag that SetKind just computed from the converted polygon with this
            // instance's stored value.
            poly.isClockwise = isClockwise;
            return poly;
        }
        public void Reverse()
        {
            GetKind().Reverse();
            var tmp = GetOffset();
            var tmp2 = GetPosition();
            // Position and offset trade places as part of the reversal.
            SetPosition(tmp);
            SetOffset(tmp2);

            SetParts(ToolpathOrdering.ReverseSegments(GetParts()));
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public PrintObject()
        {
            // Starts with an empty polygon and an empty part list, so IsEmpty is true and GetParts
            // returns a list rather than null.
            polygonType = new Polygon2(0);
            parts = new List<PathSegment>();
        }
        #endregion
    }
}
