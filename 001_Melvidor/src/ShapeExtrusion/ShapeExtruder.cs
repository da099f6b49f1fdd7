/*
 * Projects flat outlines, given as JSON, onto the surfaces of a set of 3D models and extrudes each
 * outline into a closed solid that is appended to the model it lands on. The constructor flattens
 * every triangle of every model's transformed mesh into _triangles, which each Rebuild call only
 * reads from its parallel workers. For each outline, Rebuild casts five rays toward the world
 * origin and averages the normals of the nearest hits. It then rotates and places the outline,
 * tessellates front and back caps with LibTessDotNet, and stitches side walls between them.
 * Results are merged per hit model, reindexed and given new Ids, while progress goes through
 * _onUpdate and the cancellation token is checked between stages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvidor.Algorithms.AddText;
using Point = Melvidor.Data.Point3;
using Line = Melvidor.Data.TriangleIndices;
using Model3 = Melvidor.Data.Model3;
using LibTessDotNet.Double;
using System.Threading.Tasks;
using System.Numerics;
using Newtonsoft.Json;
using Melvidor.Scene;
using VectorMath;
using ParallelLinqExtensions;
using ShapeBounds = VectorBounds.BoundingBox;
using PointBounds = PrintGeometry.BoundingBox;

namespace ShapeExtrusion
{
    /// <summary>
    /// The triangle list is built once per instance and Rebuild never changes it, so many outlines
    /// can be ray-tested against it at the same time.
    /// </summary>
    public class ShapeExtruder
    {
        /// <summary>
        /// Holds the last percentage sent to _onUpdate. It starts at -1 so the first computed value
        /// is reported even when it is 0: with 200 outlines the first value is (int)0.5 = 0.
        /// </summary>
        private int _counterProgress;
        /// <summary>
        /// Holds one ModelPlacement per triangle of every input model, each built from its three
        /// corner positions and the transformed model it came from, and used as ray targets.
        /// </summary>
        private readonly List<ModelPlacement> _triangles;
        private readonly Action<int> _onUpdate;
        private readonly CancellationToken _cancellationToken;

        public ShapeExtruder(IList<Model3> models, Action<int> onUpdate, CancellationToken cancellationToken) {
            _counterProgress = -1;
            var parallelOptions = ParallelQueryExtensions.CreateParallelOptions(cancellationToken);
            _triangles = [];
            foreach (var model in models)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Each placement stores this transformed model, so it is the model whose copy
                // receives extruded geometry in Rebuild.
                var trans = model.GetTransformedModel(true, true, true);
                var triangles = new ModelPlacement[trans.Triangles.Count];
                // Each worker writes only its own slot triangles[i], so the array needs no lock
                // and keeps the mesh's triangle order.
                Parallel.ForEach(trans.Triangles, parallelOptions, (triangle, state, i) =>
                {
                    triangles[i] = new(trans.Vertices[triangle.V1].ToVector3(), trans.Vertices[triangle.V2].ToVector3(), trans.Vertices[triangle.V3].ToVector3(), trans);
                });
                // Models are handled one after another, so all triangles of one model come before
                // those of the next.
                _triangles.AddRange(triangles);
            }
            _onUpdate = onUpdate;
            _cancellationToken = cancellationToken;
        }

        /// <summary>
        /// Each shapesJson entry is a JSON string of a ThreeShape, and matrix is 16 values that map
        /// the outline's XY plane into world space. Only outlines that hit a surface yield
        /// geometry. ids receives each hit model's Id from before the new Ids are assigned, in
        /// order of the first outline that hit it.
        /// </summary>
        public List<Model3> Rebuild(List<object> shapesJson, List<double> matrix, float originX, float originY, float originZ, float depth, out List<Guid> ids) {
            // Rays run from each seed point toward the world origin: an origin of (0,0,10) gives
            // the direction (0,0,-1).
            var direction = Vector3.Normalize(new(-originX, -originY, -originZ));
            var directionPoint = direction.ToPoint3();
            // Has one slot per input outline, filled by index, so the merge below sees outlines in
            // input order.
            var shapesArray = new Tuple<List<Point>, List<Line>, Model3>[shapesJson.Count];
            var locker = new object();
            // Shared by all workers and changed only inside the lock at the end of each iteration.
            int counterProgress = 0;

            var parallelOptions = ParallelQueryExtensions.CreateParallelOptions(_cancellationToken);
            Parallel.ForEach(shapesJson, parallelOptions, (shapeJson, state, shapeIndex) =>
            {
                var vertices = new List<Point>();
                var triangles = new List<Line>();
                Model3 modelTemp = null;

                var shape = JsonConvert.DeserializeObject<ThreeShape>(shapeJson as string);
                // The last outline point is dropped before any use, and an empty point list makes
                // RemoveAt(-1) throw ArgumentOutOfRangeException.
                shape.shape.RemoveAt(shape.shape.Count - 1);
                // Bounds of the untransformed outline in its own XY plane. Its four corners and
                // its center, placed last, become the five seed points below.
                var originPoint = new ShapeBounds(shape.shape.Select(x => new Vector3(x.x, x.y, 0)).ToList());

                // Все точки векторов припинующих форму в единый массив, для пересечения со всеми треугольниками
                var seedVectors = new List<Tuple<Vector3, List<Tuple<float, ModelPlacement>>>>() {
                    new (new Point(originPoint.MinX, originPoint.MinY, 0).ApplyMatrix4(matrix).ToVector3(), []),
                    new (new Point(originPoint.MaxX, originPoint.MaxY, 0).ApplyMatrix4(matrix).ToVector3(), []),
                    new (new Point(originPoint.MaxX, originPoint.MinY, 0).ApplyMatrix4(matrix).ToVector3(), []),
                    new (new Point(originPoint.MinX, originPoint.MaxY, 0).ApplyMatrix4(matrix).ToVector3(), []),
                    new (new Point((originPoint.MinX + originPoint.MaxX) / 2, (originPoint.MinY + originPoint.MaxY) / 2, 0).ApplyMatrix4(matrix).ToVector3(), [])
                };

                // Находим все точки пересечения векторов с треугольниками
                foreach (var triangle in _triangles)
                {
                    // Every triangle of every model is tested, so the cost grows with outlines
                    // times triangles.
                    CalculateIntersectionPoints(triangle, direction, seedVectors);
                }

                // An outline is extruded only when all five rays hit some triangle. Otherwise its
                // slot keeps empty lists and a null model, which the merge skips.
                if (seedVectors.All(x => x.Item2.Any()))
                {
                    // Выставление соответствующей глубины для векторов
                    Tuple<float, ModelPlacement> nearestHit = null;
                    var topPosition = new Point();
                    for (int j = 0; j < seedVectors.Count; j++)
                    {
                        // Picks the hit with the smallest absolute t, so a surface just behind a
                        // seed can win over one farther ahead. On ties the earlier hit is kept.
                        var hit = seedVectors[j].Item2.Aggregate((x, y) => Math.Abs(x.Item1) < Math.Abs(y.Item1) ? x : y);
                        // The last seed is the outline's center, so its nearest hit fixes both the
                        // target model and the offset.
                        if (j == seedVectors.Count - 1)
                        {
                            nearestHit = hit;
                        }
                        // Sums the normals of the five nearest triangles. The sum is divided by
                        // the count below to give their mean, which is not renormalized.
                        topPosition += VectorExtensions.TriangleNormal(hit.Item2.GetPosition(), hit.Item2.GetRotation(), hit.Item2.GetScale()).ToPoint3();
                    }

                    // Выставление общего Z в зависимости от выбранной точки в шейпе (угол выбора)
                    var offset = nearestHit.Item1 * directionPoint;

                    // The mean serves both as the extrusion direction and as the thickness unit:
                    // the caps sit at -0.5 and +depth times this vector.
                    topPosition = new Point(topPosition.X / seedVectors.Count, topPosition.Y / seedVectors.Count, topPosition.Z / seedVectors.Count);

                    // Extruded geometry goes to the model under the center ray.
                    modelTemp = nearestHit.Item2.Model;

                    // Создание перпендикуляра для поворота вниз, относительно выбранного угла на шейпе
                    var axis = directionPoint.CrossProduct(topPosition).Normalize();
                    // Signed angle between the reversed ray and the mean normal. It is 0 when the
                    // mean normal points exactly against the ray.
                    var angle = CalculateAngle(-directionPoint, topPosition);

                    // Матрица поворота вокруг перпендикуляра
                    var matrixTemp = CreateRotationAroundAxis(axis, angle);

                    // Контур для вмещения всех выбранных векторов в массив
                    var contourVertices = new ContourVertex[shape.shape.Count];
                    var contourVerticesTemp = new ContourVertex[shape.shape.Count];
                    var vectors = new List<Point>(shape.shape.Count);
                    var vectorsTemp = new List<Point>(shape.shape.Count);

                    // Вложения всех векторов в массивы
                    for (int i = 0; i < shape.shape.Count; i++)
                    {
                        var shapePoint = new Point(shape.shape[i].x, shape.shape[i].y, 0);
                        shapePoint.ApplyMatrix4(matrix);
                        // Moving every point by the center hit's t along the ray brings the bounds
                        // center, where the center seed came from, onto the hit point. t may be
                        // negative.
                        shapePoint += offset;
                        vectors.Add(shapePoint);
                    }

                    // Границы точек до поворота
                    var point2D = new PointBounds(vectors.ToArray());
                    // Поворот всех векторов на указанное значение
                    for (int i = 0; i < shape.shape.Count; i++)
                    {
                        vectors[i].ApplyMatrix4(matrixTemp);
                    }
                    // Пересчет смещения для позиционирования фигуры на указанном месте
                    var floatPosition = new PointBounds(vectors.ToArray());
                    // Difference of the bounds centers after and before rotation. Subtracting it
                    // below puts the rotated outline's bounds back on the original center, keeping
                    // it on the hit point.
                    var posShape = floatPosition.Center() - point2D.Center();
                    for (int i = 0; i < shape.shape.Count; i++)
                    {
                        var temp = vectors[i];
                        var temp2 = temp - posShape;
                        // The front cap sits half a mean normal below and the back cap depth
                        // normals above: with mean normal (0,0,1), depth 2 and a point at z=5, the
                        // caps get z 4.5 and 7. vectors keeps the exact front coordinates handed
                        // to the tessellator.
                        var temp3 = temp2 - 0.5 * topPosition;
                        contourVertices[i].Position = new(temp3.X, temp3.Y, temp3.Z);
                        vectors[i] = temp3;
                        temp3 = temp2 + depth * topPosition;
                        contourVerticesTemp[i].Position = new(temp3.X, temp3.Y, temp3.Z);
                        vectorsTemp.Add(temp3);
                    }

                    // Создание моделей основной формы
                    var mainModel = new Tess();
                    // The outline and its holes are separate contours of one Tess, so under
                    // NonZero a hole is cut out when it winds opposite to the outline.
                    mainModel.AddContour(contourVertices);
                    var mainModelTemp = new Tess();
                    mainModelTemp.AddContour(contourVerticesTemp);

                    // Вложения точек от контуров для всех отверстий
                    var holeVectors = new List<List<Point>>(shape.holes.Count);
                    var holeVectorsTemp = new List<List<Point>>(shape.holes.Count);

                    // Перерасчет контуров последней точки
                    foreach (var hole in shape.holes)
                    {
                        // Each hole also loses its last point, and an empty hole throws as the
                        // outline does.
                        hole.RemoveAt(hole.Count - 1);

                        // Контур для отверстий со вложениями
                        var holeVertices = new ContourVertex[hole.Count];
                        var holeVerticesTemp = new ContourVertex[hole.Count];
                        var holeTempVectors = new List<Point>(hole.Count);
                        var holeTempVectorsTemp = new List<Point>(hole.Count);

                        // Вложения все отверстий в модели
                        for (int i = 0; i < hole.Count; i++)
                        {
                            // Hole points go through the same steps as outline points: matrix,
                            // offset, rotation, recentering, then the two cap offsets.
                            var holePoint = new Point(hole[i].x, hole[i].y, 0);
                            holePoint.ApplyMatrix4(matrix);
                            var tempPoint = holePoint + offset;
                            tempPoint.ApplyMatrix4(matrixTemp);
                            var temp2P = tempPoint - posShape;
                            var temp3P = temp2P - 0.5 * topPosition;
                            holeVertices[i].Position = new(temp3P.X, temp3P.Y, temp3P.Z);

                            holeTempVectors.Add(temp3P);

                            temp3P = temp2P + depth * topPosition;
                            holeVerticesTemp[i].Position = new(temp3P.X, temp3P.Y, temp3P.Z);

                            holeTempVectorsTemp.Add(temp3P);
                        }
                        mainModel.AddContour(holeVertices);
                        mainModelTemp.AddContour(holeVerticesTemp);
                        holeVectors.Add(holeTempVectors);
                        holeVectorsTemp.Add(holeTempVectorsTemp);
                    }

                    // Создание моделей (Нижней и лицевой поверхности)
                    mainModel.Tessellate(LibTessDotNet.Double.WindingRule.NonZero, LibTessDotNet.Double.ElementType.Polygons, 3);
                    // Index base for this cap's vertices in the shared list: 0 for the front cap,
                    // then the front cap's vertex count for the back cap.
                    int countVertsTemp = vertices.Count;
                    for (int i = 0; i < mainModel.VertexCount; i++)
                    {
                        vertices.Add(new Point(mainModel.Vertices[i].Position.X, mainModel.Vertices[i].Position.Y, mainModel.Vertices[i].Position.Z));
                    }

                    for (int i = 0; i < mainModel.ElementCount; i++)
                    {
                        triangles.Add(new(mainModel.Elements[(i * 3) + 0] + countVertsTemp, mainModel.Elements[(i * 3) + 1] + countVertsTemp, mainModel.Elements[(i * 3) + 2] + countVertsTemp));
                    }

                    mainModelTemp.Tessellate(LibTessDotNet.Double.WindingRule.NonZero, LibTessDotNet.Double.ElementType.Polygons, 3);
                    countVertsTemp = vertices.Count;
                    for (int i = 0; i < mainModelTemp.VertexCount; i++)
                    {
                        vertices.Add(new Point(mainModelTemp.Vertices[i].Position.X, mainModelTemp.Vertices[i].Position.Y, mainModelTemp.Vertices[i].Position.Z));
                    }

                    for (int i = 0; i < mainModelTemp.ElementCount; i++)
                    {
                        // Indices are written in reverse so the back cap winds opposite to the
                        // front cap and the two face away from each other.
                        triangles.Add(new(mainModelTemp.Elements[(i * 3) + 2] + countVertsTemp, mainModelTemp.Elements[(i * 3) + 1] + countVertsTemp, mainModelTemp.Elements[(i * 3) + 0] + countVertsTemp));
                    }

                    // Создание боковой поверхности
                    var positionIndexDict = new Dictionary<Point, int>(vertices.Count);
                    for (int i = 0; i < vertices.Count; i++)
                    {
                        positionIndexDict.TryAdd(vertices[i], i);
                    }

                    // Each outline edge from point i to i+1, with the last wrapping to 0, gets two
                    // triangles between front and back: a 4-point outline yields 8 wall triangles.
                    for (int i = 0; i < vectors.Count; i++)
                    {
                        if (positionIndexDict.TryGetValue(vectors[i], out var index1) && positionIndexDict.TryGetValue(vectorsTemp[i], out var index2))
                        {
                            if (positionIndexDict.TryGetValue(vectors[(i < vectors.Count - 1 ? i + 1 : 0)], out var nextIndex1))
                            {
                                if (positionIndexDict.TryGetValue(vectorsTemp[(i < vectors.Count - 1 ? i + 1 : 0)], out var nextIndex2))
                                {
                                    triangles.Add(new(index1, index2, nextIndex1));
                                    triangles.Add(new(nextIndex1, index2, nextIndex2));
                                }
                            }
                        }
                    }

                    // Создание боковой поверхности вокруг отверстий
                    for (int j = 0; j < holeVectors.Count; j++)
                    {
                        // Hole walls are built the same way, from the front and back point lists
                        // of the same hole.
                        var holeVectorTemp = holeVectors[j];
                        var holeVectorTemp2 = holeVectorsTemp[j];
                        for (int i = 0; i < holeVectorTemp.Count; i++)
                        {
                            if (positionIndexDict.TryGetValue(holeVectorTemp[i], out var index1) && positionIndexDict.TryGetValue(holeVectorTemp2[i], out var index2))
                            {
                                if (positionIndexDict.TryGetValue(holeVectorTemp[i < holeVectorTemp.Count - 1 ? i + 1 : 0], out var nextIndex1))
                                {
                                    if (positionIndexDict.TryGetValue(holeVectorTemp2[i < holeVectorTemp.Count - 1 ? i + 1 : 0], out var nextIndex2))
                                    {
                                        triangles.Add(new(index1, index2, nextIndex1));
                                        triangles.Add(new(nextIndex1, index2, nextIndex2));
                                    }
                                }
                            }
                        }
                    }
                }

                // Written for every outline, whether it hit or not.
                shapesArray[shapeIndex] = new(vertices, triangles, modelTemp);

                lock (locker)
                {
                    // Percentage of finished outlines, sent only when it rises past the last value
                    // sent: with 3 outlines the calls are 33, 66 and 100. The lock keeps the
                    // increment, comparison and callback in step.
                    if ((int)((float)++counterProgress / shapesJson.Count * 100) is var progress && progress > _counterProgress)
                    {
                        _onUpdate(progress);
                        _counterProgress = progress;
                    }
                }
            });

            // Stops before merging if cancellation was requested during the loop.
            _cancellationToken.ThrowIfCancellationRequested();

            var models = new List<Model3>();
            ids = [];

            for (int i = 0; i < shapesArray.Length; i++)
            {
                var shape = shapesArray[i];
                if (shape.Item3 is not null)
                {
                    // Several shapes can hit the same model. They are all appended to one
                    // instance, found by Id: a copy of the transformed model made in the
                    // constructor, so a later Rebuild starts from that model again.
                    Model3 model3 = models.FirstOrDefault(m => m.Id == shape.Item3.Id);
                    if (model3 is null)
                    {
                        // The copy is given the source Id and Unrepaired explicitly, and ids
                        // records that source Id once per model.
                        model3 = shape.Item3.DeepCopy(false);
                        model3.Id = shape.Item3.Id;
                        model3.Unrepaired = shape.Item3.Unrepaired;
                        models.Add(model3);
                        ids.Add(model3.Id);
                    }
                    List<Line> TriangleIndices = shape.Item2;
                    // Outline indices start at 0, so each is shifted by the model's vertex count:
                    // with 100 existing vertices, (0,1,2) becomes (100,101,102). Line objects are
                    // changed in place, since they are modified through the foreach variable.
                    int verticesBefore = model3.Vertices.Count;
                    model3.Vertices.AddRange(shape.Item1);
                    foreach (var triangle in TriangleIndices)
                    {
                        triangle.V1 += verticesBefore;
                        triangle.V2 += verticesBefore;
                        triangle.V3 += verticesBefore;
                    }
                    model3.Triangles.AddRange(TriangleIndices);
                }
            }

            _cancellationToken.ThrowIfCancellationRequested();

            for (int i = 0; i < models.Count; i++)
            {
                _cancellationToken.ThrowIfCancellationRequested();
                Model3 model3 = models[i];
                // Ids change only after merging by the old Id is done, so ids still holds the old
                // Ids.
                model3.Id = Guid.NewGuid();
                model3.Move = model3.CenterMesh();
                model3.Move.Z += model3.MeshMinPoint.Z;
                // Transforms reset to one default matrix with no mirroring, because the vertices
                // came from transformed models and placement now comes from Move.
                model3.TransformationMatrixes = [new()];
                model3.MirrorFlip = false;
            }

            return models;
        }

        /// <summary>
        /// Möller–Trumbore ray-triangle test of one triangle against all seed rays, treating
        /// GetPosition, GetRotation and GetScale as its corners.
        /// </summary>
        private void CalculateIntersectionPoints(ModelPlacement triangle,Vector3 direction, List<Tuple<Vector3, List<Tuple<float, ModelPlacement>>>> seedVectors)
        {
            var edge1 = triangle.GetRotation() - triangle.GetPosition();
            var edge2 = triangle.GetScale() - triangle.GetPosition();
            var pvec = Vector3.Cross(direction, edge2);
            var det = Vector3.Dot(edge1, pvec);

            // A near-zero det means the ray is parallel to the triangle's plane, so the triangle
            // is skipped for every seed. The sign of det is not checked, so either face counts.
            if (det > -1e-6f && det < 1e-6f)
            {
                return;
            }

            var invDet = 1.0f / det;

            foreach (var originVector in seedVectors)
            {
                var tvec = originVector.Item1 - triangle.GetPosition();
                var u = invDet * Vector3.Dot(tvec, pvec);

                // u and v are barycentric coordinates, and the 1e-6 margin admits hits just
                // outside the edges.
                if (u < -1e-6f || u > 1 + 1e-6f)
                {
                    continue;
                }

                var qvec = Vector3.Cross(tvec, edge1);
                var v = invDet * Vector3.Dot(direction, qvec);

                if (v < -1e-6f || u + v > 1 + 1e-6f)
                {
                    continue;
                }

                // t is the signed distance along the unit direction from seed to hit. Negative t,
                // behind the seed, is kept too.
                var t = invDet * Vector3.Dot(edge2, qvec);
                originVector.Item2.Add(new(t, triangle));
            }
        }

        /// <summary>
        /// Returns the angle from a to b in radians, between -π and π. It is atan2 of (a×b)
        /// projected on the normal of the triangle formed by the origin, b and a, over the dot
        /// product of a and b.
        /// </summary>
        private double CalculateAngle(Point a, Point b)
        {
            var normal = Point.TriangleNormal(new(), b, a);
            var det = a.CrossProduct(b).DotProduct(normal);
            var dot = a.DotProduct(b);
            return Math.Atan2(det, dot);
        }

        /// <summary>
        /// Builds the rotation about axis from the axis-angle formula as 16 values written column
        /// by column, so the second value, t·x·y + s·z, is row 1 column 0. For a unit axis and
        /// angle 0, c=1 and s=0 give the identity.
        /// </summary>
        private List<double> CreateRotationAroundAxis(Point axis, double angle)
        {
            var c = Math.Cos(angle);
            var s = Math.Sin(angle);

            var temp = 1 - c;
            var temp1 = temp * axis.X;
            var temp2 = temp * axis.Y;

            return new()
            {
                temp1 * axis.X + c, temp1 * axis.Y + s * axis.Z, temp1 * axis.Z - s * axis.Y, 0,
                temp1 * axis.Y - s * axis.Z, temp2 * axis.Y + c, temp2 * axis.Z + s * axis.X, 0,
                temp1 * axis.Z + s * axis.Y, temp2 * axis.Z - s * axis.X, temp * axis.Z * axis.Z + c, 0,
                0, 0, 0, 1
            };
        }


    }
}
