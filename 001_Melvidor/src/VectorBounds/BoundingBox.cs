/*
 * Tracks an axis-aligned box as six public min and max fields. It can be built from corner
 * vectors, a point list or three points, and it grows by merging other boxes. The overlap and
 * containment tests widen each X and Y comparison by 0.1, so boxes or points within that gap still
 * count as touching. OverlapsBelow and OverlapsAbove compare Z strictly against one bound only,
 * while Intersects applies the same 0.1 margin to Z.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace VectorBounds
{
    public class BoundingBox
    {
        #region DataFields
        public float MaxX;
        public float MinX;
        public float MaxY;
        public float MinY;
        public float MaxZ;
        public float MinZ;
        #endregion

        #region public functions
        /// <summary>
        /// Creates box from min and max corners
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        public BoundingBox(Vector3 min, Vector3 max)
        {
            // Corners are stored as given, so if min exceeds max on an axis, Width or Height comes
            // out negative.
            MinX = min.X;
            MinY = min.Y;
            MinZ = min.Z;

            MaxX = max.X;
            MaxY = max.Y;
            MaxZ = max.Z;
        }
        public BoundingBox(List<Vector3> p)
        {
            // Starts from the first point so min and max begin equal; an empty list throws on
            // p[0].
            MaxX = MinX = p[0].X;
            MaxY = MinY = p[0].Y;
            MaxZ = MinZ = p[0].Z;

            for (int i = 1; i < p.Count; ++i)
                AddToBoundingBox(p[i]);
        }
        public BoundingBox(Vector3 p0, Vector3 p1, Vector3 p2)
        {
            MaxX = MinX = p0.X;
            MaxY = MinY = p0.Y;
            MaxZ = MinZ = p0.Z;

            AddToBoundingBox(p1);
            AddToBoundingBox(p2);
        }
        /// <summary>
        /// Extent along X axis
        /// </summary>
        /// <returns></returns>
        public float Width()
        {
            return MaxX-MinX ;
        }
        /// <summary>
        /// Extent along Y axis
        /// </summary>
        /// <returns></returns>
        public float Height()
        {
            return MaxY- MinY ;
        }

        public bool OverlapsBelow(BoundingBox compareBox)
        {
            // True when the XY footprints overlap within 0.1 and this box's bottom lies below the
            // other's top. For example, this X range 0 to 1 against 1.05 to 2 passes, since 1 is
            // not below 1.05 minus 0.1.
            return !(MinX > compareBox.MaxX + 0.1f) &&
                   !(MaxX < compareBox.MinX - 0.1f) &&
                   !(MinY > compareBox.MaxY + 0.1f) &&
                   !(MaxY < compareBox.MinY - 0.1f) &&
                   MinZ < compareBox.MaxZ;
        }
        
        public bool OverlapsAbove(BoundingBox compareBox)
        {
            return !(MinX > compareBox.MaxX + 0.1f) &&
                   !(MaxX < compareBox.MinX - 0.1f) &&
                   !(MinY > compareBox.MaxY + 0.1f) &&
                   !(MaxY < compareBox.MinY - 0.1f) &&
                   MaxZ > compareBox.MinZ;
        }

        public bool  Intersects(BoundingBox compareBox)
        {
            return !(MinX > compareBox.MaxX + 0.1f) &&
                   !(MaxX < compareBox.MinX - 0.1f) &&
                   !(MinY > compareBox.MaxY + 0.1f) &&
                   !(MaxY < compareBox.MinY - 0.1f) &&
                   !(MinZ > compareBox.MaxZ + 0.1f) &&
                   !(MaxZ < compareBox.MinZ - 0.1f);
        }

        public bool ContainsPointXY(Vector3 a)
        {
            // For example, with MaxX 1, a point at X 1.08 counts as inside because 1 is not below
            // 0.98.
            return !(MinX > a.X + 0.1f) &&
                   !(MaxX < a.X - 0.1f) &&
                   !(MinY > a.Y + 0.1f) &&
                   !(MaxY < a.Y - 0.1f);
        }

        public void Merge(BoundingBox box)
        {
            // Takes the per-axis union, so the box can only stay the same or grow.
            MinX = Math.Min(box.MinX, MinX);
            MaxX = Math.Max(box.MaxX, MaxX);

            MinY = Math.Min(box.MinY, MinY);
            MaxY = Math.Max(box.MaxY, MaxY);

            MinZ = Math.Min(box.MinZ, MinZ);
            MaxZ = Math.Max(box.MaxZ, MaxZ);

        }
        #endregion
        #region private methods
        private void AddToBoundingBox(Vector3 p)
        {
            // The else-if is enough because min never exceeds max here: a value above the max
            // cannot also be below the min.
            if (p.X > MaxX)
            {
                MaxX = p.X;
            }
            else if (p.X < MinX)
            {
                MinX = p.X;
            }

            if (p.Y > MaxY)
            {
                MaxY = p.Y;
            }
            else if (p.Y < MinY)
            {
                MinY = p.Y;
            }

            if (p.Z > MaxZ)
            {
                MaxZ = p.Z;
            }
            else if (p.Z < MinZ)
            {
                MinZ = p.Z;
            }
        }
        #endregion

        #region virtual functions
        public override string ToString()
        {
           return $"Min [{MinX} {MinY} {MinZ}]  Max [{MaxX} {MaxY} {MaxZ}] ";
        }
        #endregion
    }
}
