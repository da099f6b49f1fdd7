/*
 * Stores a triangle's three vertices, fixed at construction, together with a bounding box computed
 * once from them; the accessor methods return the stored values, and ToString joins the three
 * vertices with message-table text.
 */
using VectorBounds;
using StringResources;
using System.Numerics;

namespace App.Geometry.Mesh
{
    internal class Triangle
    {
        private readonly Vector3 _vertex1;
        private readonly Vector3 _vertex2;
        private readonly Vector3 _vertex3;
        private readonly VectorBounds.BoundingBox _surface;

        internal Vector3 FirstVertex()
        {
            return _vertex1;
        }

        internal Vector3 SecondVertex()
        {
            return _vertex2;
        }

        internal Vector3 ThirdVertex()
        {
            return _vertex3;
        }

        internal VectorBounds.BoundingBox Bounds()
        {
            return _surface;
        }

        internal Triangle(Vector3 first, Vector3 second, Vector3 third)
        {
            _vertex1 = first;
            _vertex2 = second;
            _vertex3 = third;
            // The box is built here from the same three points, and since every field is readonly
            // it stays matched to the vertices for the object's whole lifetime.
            _surface = new VectorBounds.BoundingBox(first, second, third);
        }

        public override string ToString()
        {
            return $@"{StringTable.GetMessage(21352)}{this.FirstVertex()}{StringTable.GetMessage(21364)}{this.SecondVertex()}{StringTable.GetMessage(21650)}{this.ThirdVertex()}";
        }
    }
}
