/*
 * Holds the three Point3 corners of a triangle in first, second, third order. Each corner has its
 * own get and set method, and Points returns all three together as a list. The setters store
 * whatever they are given without checks.
 */
using System.Collections.Generic;
using Melvidor.Data;

namespace Geometry.PointTriangles
{
    public class Triangle
    {
        #region DataFields
        private Point3 firstPoint;
        private Point3 secondPoint;
        private Point3 thirdPoint;
        #endregion
        #region get set functions
        public Point3 GetFirstPoint()
        {
            return firstPoint;
        }
         public void SetFirstPoint(Point3 value)
        {
            firstPoint = value;
        }
        public Point3 GetSecondPoint()
        {
            return secondPoint;
        }
         public void SetSecondPoint(Point3 value)
        {
            secondPoint = value;
        }
        public Point3 GetThirdPoint()
        {
            return thirdPoint;
        }
         public void SetThirdPoint(Point3 value)
        {
            thirdPoint = value;
        }

        #endregion
        #region public functions
        /// <summary>
        /// Init constructor
        /// </summary>
        /// <param name="V1"></param>
        /// <param name="V2"></param>
        /// <param name="V3"></param>
        public Triangle(Point3 V1, Point3 V2, Point3 V3)
        {
           // The constructor passes V1, V2 and V3 through the setters, so they become the first,
           // second and third points in that order.
           SetFirstPoint(V1);
            SetSecondPoint(V2);
            SetThirdPoint(V3);
        }
        /// <summary>
        /// Get points as points
        /// </summary>
        /// <returns>List of points</returns>
        public List<Point3> Points()
        {
            // A new list is built on each call, so adding to or removing from it leaves the
            // triangle's own fields unchanged.
            return new List<Point3>() { GetFirstPoint(), GetSecondPoint(), GetThirdPoint() };
        }
        #endregion
    }
}
