/*
 * Holds a triangle mesh as a vertex list plus index triples, along with Move, MirrorFlip, a list
 * of transformation matrices and a cached axis-aligned bounding box. Only Vertices, Triangles,
 * Move, Name, Unrepaired and ResinLift carry ProtoMember tags, so protobuf-net serializes just
 * those. The Add methods grow the mesh through PointIndex, so equal points reuse one vertex index.
 * GetTransformedModel bakes the composed matrices, mirroring and optional centring and position
 * into a copy. The bounding box changes only when UpdateBoundingBox runs, so Land, IntersectsWith
 * and CalculateVolume read whatever it last stored.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Melvidor.Data
{
    [ProtoContract]
    [Serializable]
    public class Model3
    {
        private string name;
        /// <summary>
        /// Maps each point already in Vertices to its index there, using Point3's equality. The Add
        /// methods take Count as the next index, which matches Vertices only while the two stay in
        /// step. It is not serialized, and DeepCopy and ShallowCopy start with an empty one.
        /// </summary>
        public Dictionary<Point3, int> PointIndex { get; set; }

        [ProtoMember(4)]
        public string Name
        {
            get
            {
                return name;
            }

            set => name = value;
        }

        /// <summary>
        /// Counts copies made by DeepCopy and ShallowCopy: each named copy takes the current value
        /// as its suffix, then the value is increased.
        /// </summary>
        private int version;

        private int Version
        {
            get
            {
                return version;
            }

            set => version = value;
        }

        /// <summary>
        /// Composed in list order by GetTransformedModel. It starts as one default Matrix4, and
        /// ApplyMatrix replaces the whole list.
        /// </summary>
        public List<Matrix4> TransformationMatrixes { get; set; }

        [ProtoMember(1)]
        public List<Point3> Vertices { get; set; }

        [ProtoMember(2)]
        public List<TriangleIndices> Triangles { get; set; }

        public Point3 Rotate { get; set; }

        public Point3 Scale { get; set; }

        [ProtoMember(3)]
        public Point3 Move { get; set; }

        public bool MirrorFlip { get; set; }

        public Guid Id { get; set; }

        /// <summary>
        /// These start inverted, with max at double.MinValue and min at double.MaxValue, until
        /// UpdateBoundingBox runs, so a fresh model's box overlaps no finite box in IntersectsWith.
        /// </summary>
        private Point3 meshMaxPoint;
        private Point3 meshMinPoint;

        public Point3 MeshMaxPoint {
            get => meshMaxPoint;
            private set => meshMaxPoint = value;
        }
        public Point3 MeshMinPoint
        {
            get => meshMinPoint;
            private set => meshMinPoint = value;
        }

        private bool unrepaired;

        [ProtoMember(5)]
        public bool Unrepaired
        {
            get => unrepaired;
            set => unrepaired = value;
        }

        private double resinLift;

        [ProtoMember(6)]
        public double ResinLift
        {
            get => resinLift;
            set => resinLift = value;
        }

        public Model3()
        {
            PointIndex = new Dictionary<Point3, int>();
            MirrorFlip = false;
            TransformationMatrixes = new List<Matrix4>() { new Matrix4() };
            Triangles = new List<TriangleIndices>();
            Vertices = new List<Point3>();
            Rotate = new Point3();
            Scale = new Point3(1, 1, 1);
            Move = new Point3();
            Id = Guid.NewGuid();
            MeshMaxPoint = new Point3(double.MinValue, double.MinValue, double.MinValue);
            MeshMinPoint = new Point3(double.MaxValue, double.MaxValue, double.MaxValue);
            Version = 1;
            Unrepaired = false;
        }


        /// <summary>
        /// Reads indices three at a time into TriangleIndices. A List argument is kept as is rather
        /// than copied, so the caller and this model share it.
        /// </summary>
        public Model3(IEnumerable<Point3> vertices, IEnumerable<int> indices) : this()
        {
            Vertices = vertices as List<Point3> ?? vertices.ToList();
            using (IEnumerator<int> enumerator = indices.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    TriangleIndices t = new TriangleIndices
                    {
                        V1 = enumerator.Current
                    };
                    enumerator.MoveNext();
                    t.V2 = enumerator.Current;
                    enumerator.MoveNext();
                    t.V3 = enumerator.Current;

                    Triangles.Add(t);
                }
                MirrorFlip = false;
                TransformationMatrixes = new List<Matrix4>() { new Matrix4() };
            }
        }


        /// <summary>
        /// Shifts every vertex in place so the bounding box centre lands at the origin, and returns
        /// the shift. For a box from (0,0,0) to (10,4,2) it subtracts (5,2,1), leaving a box from
        /// (-5,-2,-1) to (5,2,1). The box is recomputed first so the centre comes from the current
        /// vertices.
        /// </summary>
        public Point3 CenterMesh()
        {
            UpdateBoundingBox();
            Point3 center = (MeshMinPoint + MeshMaxPoint);
            center = new Point3(center.X / 2, center.Y / 2, center.Z / 2);
            Parallel.ForEach(Vertices, v =>
            {
                v.X -= center.X;
                v.Y -= center.Y;
                v.Z -= center.Z;
            });
            UpdateBoundingBox();
            return center;
        }
        
        public void UpdateBoundingBox()
        {
            var points = Point3.GetMinMax(Vertices);
            MeshMaxPoint = points.Max;
            MeshMinPoint = points.Min;
        }

        /// <summary>
        /// Raises Move by the negated lowest Z of the cached box, so a min Z of -3 adds 3 to
        /// Move.Z. Vertices are not touched, so the box should be current before the call.
        /// </summary>
        public void Land()
        {
            Move.Z -= MeshMinPoint.Z;
            UpdateBoundingBox();
        }

        /// <summary>
        /// Each triangle goes through AddTriangle, so points are deduplicated against PointIndex
        /// across the whole batch.
        /// </summary>
        public void AddTriangles(List<Point3[]> triangles)
        {
            foreach (Point3[] triangle in triangles)
            {
                AddTriangle(triangle);
            }
        }

        /// <summary>
        /// Works like AddTriangle but deduplicates against the caller's dictionary instead of
        /// PointIndex. New indices come from pointIndex.Count, so the dictionary must start in step
        /// with Vertices, for example both empty. Every point in a list is added, but only the
        /// first three form the triangle.
        /// </summary>
        public void AddTriangles(List<List<Point3>> triangles, ref Dictionary<Point3, int> pointIndex)
        {
            foreach (List<Point3> triangle in triangles)
            {
                foreach (Point3 point in triangle)
                {
                    if (!pointIndex.ContainsKey(point))
                    {
                        pointIndex.Add(point, pointIndex.Count);
                        Vertices.Add(point);
                    }
                }
                Triangles.Add(new TriangleIndices()
                {
                    V1 = pointIndex[triangle[0]],
                    V2 = pointIndex[triangle[1]],
                    V3 = pointIndex[triangle[2]]
                });
            }

        }

        /// <summary>
        /// Takes a flat array of indices, three per triangle, that refer to vertices already in
        /// Vertices; nothing is added to Vertices or PointIndex. A length that is not a multiple of
        /// three throws IndexOutOfRangeException at the last group.
        /// </summary>
        public void AddTrianglesFromLegacy(int[] faces)
        {
            for (int i = 0; i < faces.Length; i += 3)
            {
                Triangles.Add(new TriangleIndices(faces[i], faces[i+1], faces[i+2]));
            }
        }

        /// <summary>
        /// Appends any point not yet in PointIndex to Vertices under the next index, then stores
        /// the triangle using the indices of its first three points.
        /// </summary>
        public void AddTriangle(Point3[] triangle)
        {
            foreach (Point3 point in triangle)
            {
                if (!PointIndex.ContainsKey(point))
                {
                    PointIndex.Add(point, PointIndex.Count);
                    Vertices.Add(point);
                }
            }
            Triangles.Add(new TriangleIndices(PointIndex[triangle[0]], PointIndex[triangle[1]], PointIndex[triangle[2]]));
        }

        /// <summary>
        /// Copies triangles that index into another vertex list, re-indexing each corner through
        /// PointIndex. If vertices[1] is already stored at index 7, a source triangle (0,1,2)
        /// becomes (n,7,n+1), where n is the next free index.
        /// </summary>
        public void AddIntersectionPoints(List<TriangleIndices> triangles, List<Point3> vertices)
        {
            foreach (TriangleIndices triangle in triangles)
            {
                Point3 point1 = vertices[triangle.V1];
                if (!PointIndex.ContainsKey(point1))
                {
                    PointIndex.Add(point1, PointIndex.Count);
                    Vertices.Add(point1);
                }
                Point3 point2 = vertices[triangle.V2];
                if (!PointIndex.ContainsKey(point2))
                {
                    PointIndex.Add(point2, PointIndex.Count);
                    Vertices.Add(point2);
                }
                Point3 point3 = vertices[triangle.V3];
                if (!PointIndex.ContainsKey(point3))
                {
                    PointIndex.Add(point3, PointIndex.Count);
                    Vertices.Add(point3);
                }
                Triangles.Add(new TriangleIndices(PointIndex[point1], PointIndex[point2], PointIndex[point3]));
            }
        }


        /// <summary>
        /// Clones geometry, matrices, placement and box into a model with a new Id and an empty
        /// PointIndex. With newName, the first copy is named Name(1) and this model's Version moves
        /// to 2.
        /// </summary>
        public Model3 DeepCopy(bool newName = true)
        {
            Model3 model3 = new Model3
            {
                MirrorFlip = MirrorFlip,
                Vertices = Vertices.Select(x => x.Clone()).ToList(),
                Triangles = Triangles.Select(x => x.Clone()).ToList(),
                Rotate = Rotate.Clone(),
                Move = Move.Clone(),
                Scale = Scale.Clone(),
                Id = Guid.NewGuid(),
                TransformationMatrixes = TransformationMatrixes.Select(x => x.Clone()).ToList(),
                MeshMaxPoint = MeshMaxPoint.Clone(),
                MeshMinPoint = MeshMinPoint.Clone(),
                ResinLift = ResinLift
            };
            if (newName)
                model3.Name = Name + @"(" + (Version++) + ")";
            else
                model3.Name = Name;
            return model3;
        }
        /// <summary>
        /// Shares the Vertices and Triangles lists with this model, so editing the mesh of one
        /// changes the other. Placement, matrices and box are cloned, and the name always takes a
        /// Version suffix.
        /// </summary>
        public Model3 ShallowCopy()
        {
            Model3 model3 = new Model3
            {
                MirrorFlip = MirrorFlip,
                Name = Name + @"(" + (Version++) + ")",
                Vertices = Vertices,
                Triangles = Triangles,
                Rotate = Rotate.Clone(),
                Move = Move.Clone(),
                Scale = Scale.Clone(),
                Id = Guid.NewGuid(),
                TransformationMatrixes = TransformationMatrixes.Select(x => x.Clone()).ToList(),
                MeshMaxPoint = MeshMaxPoint.Clone(),
                MeshMinPoint = MeshMinPoint.Clone(),
                Unrepaired = Unrepaired
            };
            return model3;
        }

        /// <summary>
        /// Expects each item to be a List&lt;Object&gt; of numbers, read through ToString and
        /// Double.Parse, which follows the current culture. The new list replaces the old one.
        /// Elements 12 to 14, the slots GetTransformedModel fills from Move, are cleared, so
        /// translation is kept only in Move.
        /// </summary>
        public void ApplyMatrix(List<Object> matrix4)
        {
            TransformationMatrixes = matrix4.Select(matrix =>
            {
                var list = (matrix as List<Object>).Select(x => Double.Parse(x.ToString())).ToList();
                return new Matrix4(list);
            }).ToList();
            TransformationMatrixes.ForEach((x) => 
            {
                x.elements[12] = x.elements[13] = x.elements[14] = 0.0;
            });
        }

        /// <summary>
        /// Works on a deep copy so this model's own vertices stay untransformed. center grounds and
        /// centres the copy; mesh reverses the triangles' winding of a mirrored model.
        /// </summary>
        public Model3 GetTransformedModel(bool withPosition = false, bool center = true, bool mesh = true)
        {

            // Passing false keeps this model's name on the transformed result.
            Model3 copy = DeepCopy(false);
            Matrix4 endMatrix = new Matrix4();
            // Folds the matrices in list order with MultiplyMatrix, starting from a default
            // Matrix4; an identity result skips the per-vertex pass.
            foreach (var matrix in TransformationMatrixes)
            {
                endMatrix = endMatrix.MultiplyMatrix(matrix);
            }
            if(!endMatrix.IsIdentity())
            {
                Parallel.ForEach(copy.Vertices, x => { x.ApplyMatrix4(endMatrix.elements); });
            }
            if (mesh && MirrorFlip)
                copy.Triangles.ForEach(x => { int buf = x.V1; x.V1 = x.V3; x.V3 = buf; });
            

            // The copy keeps this model's Id, so it can be matched back to its source.
            copy.Id = Id;
            copy.UpdateBoundingBox();

            // Reads the box computed just above. It is not refreshed inside the loop, so every
            // vertex moves by the same amount.
            if(center && copy.MeshMinPoint.Z != 0.0)
            {
              
                Parallel.ForEach(copy.Vertices, x => { x.Z -= copy.MeshMinPoint.Z; });
            }
            if (center)
                copy.CenterMesh();
            // Translates by Move after any centring, so Move places the centred mesh.
            if (withPosition)
            {
                Matrix4 m = new Matrix4();
                m.elements[12] = Move.X;
                m.elements[13] = Move.Y;
                m.elements[14] = Move.Z;
                Parallel.ForEach(copy.Vertices, x => { x.ApplyMatrix4(m.elements); });
            }
            copy.UpdateBoundingBox();
            // DeepCopy leaves Unrepaired at its constructor default, so it is carried over here.
            copy.Unrepaired = Unrepaired;
            return copy;
        }

        /// <summary>
        /// An inclusive overlap test of the two cached boxes: boxes that only touch, such as X
        /// ranges [0,10] and [10,20], count as intersecting.
        /// </summary>
        public bool IntersectsWith(Model3 model)
        {
            return IntersectsWith(model.MeshMinPoint, model.MeshMaxPoint);
        }

        public bool IntersectsWith(Point3 min, Point3 max)
        {
            return max.X >= MeshMinPoint.X && min.X <= MeshMaxPoint.X
                    && max.Y >= MeshMinPoint.Y && min.Y <= MeshMaxPoint.Y
                    && max.Z >= MeshMinPoint.Z && min.Z <= MeshMaxPoint.Z;
        }

        /// <summary>
        /// Builds a box around center: with center (5,5,0) and sizes 2 and 4, it tests (4,3,0) to
        /// (6,7,0). The default sizeZ of 0 makes a flat box at center.Z.
        /// </summary>
        public bool IntersectsWith(Point3 center, double sizeX, double sizeY, double sizeZ = 0)
        {
            Point3 min = new Point3(center.X - sizeX / 2, center.Y - sizeY / 2, center.Z - sizeZ / 2);
            Point3 max = new Point3(center.X + sizeX / 2, center.Y + sizeY / 2, center.Z + sizeZ / 2);
            return IntersectsWith(min, max);
        }

        /// <summary>
        /// Sums the signed volumes of tetrahedra from a reference point at the cached box centre to
        /// each triangle. For a closed mesh the sum does not depend on that point, and Abs removes
        /// the dependence on winding direction.
        /// </summary>
        public double CalculateVolume()
        {
            double volume = 0.0;
            Point3 point = new Point3((MeshMaxPoint.X + MeshMinPoint.X) / 2.0, (MeshMaxPoint.Y + MeshMinPoint.Y) / 2.0, (MeshMaxPoint.Z + MeshMinPoint.Z) / 2.0);
            foreach (TriangleIndices triangleIndices in Triangles)
            {
                Point3 p1 = (Vertices[triangleIndices.V1] - point);
                Point3 p2 = (Vertices[triangleIndices.V2] - point);
                Point3 p3 = (Vertices[triangleIndices.V3] - point);
                volume += SignedVolumeOfTriangle(p1, p2, p3);
            }
            return Math.Abs(volume / 1000);
        }

        /// <summary>
        /// The determinant of the matrix with rows p1, p2, p3, divided by 6. For (1,0,0), (0,1,0)
        /// and (0,0,1), only v123 is nonzero, giving 1/6.
        /// </summary>
        private double SignedVolumeOfTriangle(Point3 p1, Point3 p2, Point3 p3)
        {
            double v321 = p3.X * p2.Y * p1.Z;
            double v231 = p2.X * p3.Y * p1.Z;
            double v312 = p3.X * p1.Y * p2.Z;
            double v132 = p1.X * p3.Y * p2.Z;
            double v213 = p2.X * p1.Y * p3.Z;
            double v123 = p1.X * p2.Y * p3.Z;
            return (1.0 / 6.0) * (-v321 + v231 + v312 - v132 - v213 + v123);
        }
    }
}
