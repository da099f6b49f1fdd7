/*
 * Splits triangle meshes by a plane. SignedDistance is the basis of every test: ClassifyTriangle
 * uses it to sort a triangle as above, below or straddling, and SliceTriangle uses it to cut a
 * straddling triangle. SliceTriangle writes the pieces into two Model3 targets through AddTriangle
 * and returns the cut segment. The clockwise helpers check winding in the XY projection only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Slicing
{
    public class SlicePlane
    {
        /// <summary>
        /// Plane offset along the normal: points p on the plane satisfy p·normal = distance.
        /// </summary>
        private double distance;
        private Melvidor.Data.Point3 normal;

        public double GetDistance()
        {
            return this.distance;
        }

        public void SetDistance(double value)
        {
            this.distance = value;
        }

        public Melvidor.Data.Point3 Normal
        {
            get
            {
                return this.normal;
            }
            set
            {
                this.normal = value;
            }
        }

        /// <summary>
        /// The distance is the dot product of the passed vector with the stored normal. If
        /// Normalize leaves Normal at unit length, this equals the vector's length, so the plane
        /// passes through the point the vector reaches, perpendicular to it.
        /// </summary>
        public SlicePlane(Melvidor.Data.Point3 normalVector)
        {
            this.Normal = new Melvidor.Data.Point3(normalVector.X, normalVector.Y, normalVector.Z);
            this.Normal.Normalize();
            this.SetDistance((normalVector.DotProduct(this.Normal)));
        }
        /// <summary>
        /// Positive on the side the normal points to, zero on the plane, negative on the other
        /// side.
        /// </summary>
        public double SignedDistance(Melvidor.Data.Point3 point)
        {
            return (point.X * this.Normal.X + point.Y * this.Normal.Y + point.Z * this.Normal.Z - this.GetDistance());
        }

        /// <summary>
        /// Returns 1 when all three vertices are strictly above, and -1 when all are at or below,
        /// since zero counts as below. Any mix returns 0.
        /// </summary>
        public int ClassifyTriangle(Melvidor.Data.Point3[] triangle)
        {
            bool firstAbove = (this.SignedDistance(triangle[0]) > 0d);
            bool secondAbove = (this.SignedDistance(triangle[1]) > 0d);
            bool thirdAbove = (this.SignedDistance(triangle[2]) > 0d);
            if (firstAbove && secondAbove && thirdAbove) return 1;
            if (firstAbove == secondAbove && secondAbove == thirdAbove) return -1;
            return 0;
        }
        /// <summary>
        /// Vertices with positive distance go to the high side and all others to the low side. If
        /// all three fall on one side, it returns null and neither model changes.
        /// </summary>
        public List<Melvidor.Data.Point3> SliceTriangle(Melvidor.Data.Model3 below, Melvidor.Data.Model3 above, Melvidor.Data.Point3[] triangle)
        {
            int[] tri1 = new int[3];
            int[] tri0 = new int[3];
            int highCount = 0;
            int lowCount = 0;
            for (int i = 0; i < 3; i++)
            {
                if (this.SignedDistance(triangle[i]) > 0)
                    tri1[highCount++] = i;
                else
                    tri0[lowCount++] = i;
            }
            if (highCount != 1 && highCount != 2)
                return null;

            // A straddling triangle always has one low and two high vertices or the reverse, so
            // there are exactly two low–high edges and two cut points.
            var newPoints = new Melvidor.Data.Point3[2];
            int count = 0;
            for (int i = 0; i < lowCount; i++)
                for (int j = 0; j < highCount; j++)
                {
                    var vLow = triangle[tri0[i]];
                    var vHigh = triangle[tri1[j]];
                    var dLow = this.SignedDistance(vLow);
                    var dHigh = this.SignedDistance(vHigh);
                    // With dLow ≤ 0 < dHigh, t is the fraction of the edge from the low end, in
                    // [0,1). For example, dLow = -1 and dHigh = 3 give t = 0.25.
                    var t = Math.Abs(dLow) / Math.Abs(dHigh - dLow);
                    newPoints[count++] = new Melvidor.Data.Point3(Math.Round(vLow.X + t * (vHigh.X - vLow.X), 5),
                        Math.Round(vLow.Y + t * (vHigh.Y - vLow.Y), 5), Math.Round(vLow.Z + t * (vHigh.Z - vLow.Z), 5));
                }

            // Indices in tri0 and tri1 are ascending. When the lone vertex is index 1, the others
            // come in reverse cyclic order, so those branches swap the point order to keep the
            // source triangle's winding.
            if (lowCount == 2)
            {
                if (tri1[0] == 1)
                {
                    this.AddTriangle(below, triangle[tri0[1]], triangle[tri0[0]], newPoints[1]);
                    this.AddTriangle(below, triangle[tri0[0]], newPoints[0], newPoints[1]);
                    this.AddTriangle(above, triangle[tri1[0]], newPoints[1], newPoints[0]);
                }
                else
                {
                    this.AddTriangle(below, triangle[tri0[0]], triangle[tri0[1]], newPoints[0]);
                    this.AddTriangle(below, triangle[tri0[1]], newPoints[1], newPoints[0]);
                    this.AddTriangle(above, newPoints[0], newPoints[1], triangle[tri1[0]]);
                }
            }
            else
            {
                if (tri0[0] == 1)
                {
                    if (highCount == 2)
                    {
                        this.AddTriangle(below, triangle[tri0[0]], newPoints[1], newPoints[0]);
                        this.AddTriangle(above, newPoints[1], triangle[tri1[1]], triangle[tri1[0]]);
                        this.AddTriangle(above, newPoints[0], newPoints[1], triangle[tri1[0]]);
                    }
                }
                else
                {
                    this.AddTriangle(below, triangle[tri0[0]], newPoints[0], newPoints[1]);
                    this.AddTriangle(above, triangle[tri1[0]], triangle[tri1[1]], newPoints[0]);
                    this.AddTriangle(above, triangle[tri1[1]], newPoints[1], newPoints[0]);
                }
            }
            return newPoints.ToList();
        }

        /// <summary>
        /// Vertices are appended rather than shared. Each index is read before its Add, so a model
        /// with 10 vertices gets indices 10, 11 and 12.
        /// </summary>
        public void AddTriangle(Melvidor.Data.Model3 model, Melvidor.Data.Point3 first, Melvidor.Data.Point3 second, Melvidor.Data.Point3 third)
        {
            Melvidor.Data.TriangleIndices triangleIndices = new Melvidor.Data.TriangleIndices{V1=model.Vertices.Count};
            model.Vertices.Add(first);
            triangleIndices.V2=model.Vertices.Count;
            model.Vertices.Add(second);
            triangleIndices.V3=model.Vertices.Count;
            model.Vertices.Add(third);
            model.Triangles.Add(triangleIndices);        
        }

        public bool IsClockwise(Melvidor.Data.Point3 first, Melvidor.Data.Point3 second, Melvidor.Data.Point3 third)
        {
            List<Melvidor.Data.Point3> list = new List<Melvidor.Data.Point3>{first,second,third};
            return IsPolygonClockwise(list);
        }

        /// <summary>
        /// Shoelace-style sum over the XY edges; the modulo closes the last edge. For (0,0), (0,1),
        /// (1,0) the sum is 1, so the result is true. An empty list gives 0 and false.
        /// </summary>
        public bool IsPolygonClockwise(List<Melvidor.Data.Point3> polygon)
        {
            double sum = 0;
            for (int i = 0; i < polygon.Count; i++)
            {
                Melvidor.Data.Point3 point = polygon[i];
                Melvidor.Data.Point3 point1 = polygon[(i + 1) % polygon.Count];
                sum = sum + ((point1.X - point.X) * (point1.Y + point.Y));
            }
            return sum > 0;
        }

    }
}
