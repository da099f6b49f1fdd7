/*
 * Named shape built from Vector2 points plus a list of polygons, each polygon being its own list
 * of Vector2.
 */
using System.Collections.Generic;
using System.Windows;
using System.Numerics;

namespace Polygons
{
    public class PolygonShape
    {
        private string name;
        private List<Vector2> points;
        private List<List<Vector2>> polygons;

        /// <summary>
        /// Only polygons is created here, so GetPolygons starts as an empty list while GetPoints
        /// stays null until SetPoints runs.
        /// </summary>
        public PolygonShape()
        {
            polygons = new List<List<Vector2>>();
        }

        public string GetName()
        {
            return name;
        }

        public void SetName(string a)
        {
            name = a;
        }

        public List<Vector2> GetPoints()
        {
            return points;
        }

        public void SetPoints(List<Vector2> a)
        {
            points = a;
        }

        /// <summary>
        /// Returns the live list, so callers adding polygons change this shape directly.
        /// </summary>
        public List<List<Vector2>> GetPolygons()
        {
            return polygons;
        }

        public void SetPolygons(List<List<Vector2>> a)
        {
            polygons = a;
        }
    }
}
