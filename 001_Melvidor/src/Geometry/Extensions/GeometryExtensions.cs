/*
 * Extension helpers that compute Euclidean distance between two points and copy a sequence while
 * dropping the contiguous index range from l up to but not including l + c.
 */
using Nesting.Parts;
using System;
using System.Linq;
using System.Numerics;

namespace Geometry.Extensions
{
    public static class GeometryExtensions
    {
        public static double DistanceTo(this Nesting.Points.Point2 a, Nesting.Points.Point2 b)
        {
            return Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
        }
        public static double Vector2DistanceTo(this Vector2 a, Vector2 b)
        {
            return Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
        }
        /// <summary>
        /// Keeps elements whose index lies outside that range; for example l=1, c=2 on five items
        /// keeps indices 0, 3 and 4. A c of zero or less removes nothing, and a new array is
        /// returned.
        /// </summary>
        public static T[] WithoutRange<T>(this T[] a, int l, int c)
        {
            return a.Where((t, i) => i < l || i >= l + c).ToArray();
        }
        /// <summary>
        /// Same filter done with a loop, adding surviving items in their original order to a new
        /// set constructed with argument 0.
        /// </summary>
        public static PolygonSets.PolygonSet WithoutRangeAsList(this PolygonSets.PolygonSet a, int l, int c)
        {
            PolygonSets.PolygonSet result = new PolygonSets.PolygonSet(0);
            for (int i = 0; i < a.Count; i++)
            {
                if (i < l || i >= l + c)
                {
                    result.Add(a[i]);
                }
            }
            return result;
        }
        public static Polygon2[] WithoutRangeOfItems(this Polygon2[] a, int l, int c)
        {
            return a.Where((t, i) => i < l || i >= l + c).ToArray();
        }
    }
}
