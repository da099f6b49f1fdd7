using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;

namespace Melvidor.Support.Classic
{
    [Serializable]
    public abstract class SupportStructure : MeshBase
    {
        /// <summary>
        /// Rewrites each serialized type name so that it names a type from the assemblies loaded
        /// now, whatever assembly name the stream recorded.
        /// </summary>
        public sealed class TypeNameBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // typeName is overwritten below, so the untouched name is kept for the fallback
                // lookup.
                string orignalTypeName = typeName;
                string notExtractedPart = string.Empty;

                // For a wrapped name the element name sits between the prefix and the first comma.
                // For example, "System.Collections.Generic.List`1[[Melvidor.Data.Point3, ...]]"
                // yields "Melvidor.Data.Point3". If the prefix matches but there is no comma,
                // IndexOf returns -1, the length turns negative and Substring throws.
                if (typeName.StartsWith("System.Collections.Generic.List`1[["))
                {
                    notExtractedPart = "System.Collections.Generic.List`1[[";
                    typeName = typeName.Substring(35, typeName.IndexOf(',') - 35);
                }
                else if (typeName.StartsWith("System.Collections.Generic.HashSet`1[["))
                {
                    notExtractedPart = "System.Collections.Generic.HashSet`1[[";
                    typeName = typeName.Substring(38, typeName.IndexOf(',') - 38);
                }
                else if (typeName.StartsWith("Melvidor.Support.Classic.SupportStructure`1[["))
                {
                    notExtractedPart = "Melvidor.Support.Classic.SupportStructure`1[[";
                    typeName = typeName.Substring(53, typeName.IndexOf(',') - 53);
                }

                Type elementType;
                // Only these exact names are remapped. Anything else, including a wrapped name
                // whose element is not listed, goes to the default branch.
                switch (typeName)
                {
                    case "Melvidor.Support.Classic.SupportStructure":
                        elementType = typeof(SupportStructure);
                        break;
                    case "Melvidor.Support.Classic.SupportPointStructure":
                        elementType = typeof(SupportPointStructure);
                        break;
                    case "Melvidor.Support.Classic.SupportEdgeStructure":
                        elementType = typeof(SupportEdgeStructure);
                        break;
                    case "Melvidor.Support.Classic.SupportTriangleStructure":
                        elementType = typeof(SupportTriangleStructure);
                        break;
                    case "Melvidor.Data.Point3":
                        elementType = typeof(Point3);
                        break;
                    case "Melvidor.Data.TriangleIndices":
                        elementType = typeof(TriangleIndices);
                        break;
                    case "Melvidor.Data.Point3[]":
                        elementType = typeof(Point3[]);
                        break;
                    default:
                        // Unknown names are resolved exactly as written, with the stream's
                        // assembly. With throwOnError set to true, a failure throws instead of
                        // returning null. The early return skips the rewrapping below, because the
                        // original name still carries its wrapper.
                        elementType = System.Type.GetType($"{orignalTypeName}, {assemblyName}", true);
                        return elementType;
                }

                // The stream's names are replaced by the full name and assembly of the type picked
                // above.
                typeName = elementType.FullName;
                assemblyName = elementType.Assembly.FullName;

                // A plain name leaves notExtractedPart empty, which contains none of the markers,
                // so it ends up as "name, assembly". For List and HashSet, the element's assembly
                // stays inside the brackets and the generic definition's assembly becomes the
                // outer one.
                if (notExtractedPart.Contains("List"))
                {
                    typeName = $"{notExtractedPart}{typeName}, {assemblyName}]]";
                    assemblyName = typeof(List<>).Assembly.FullName;
                }
                else if (notExtractedPart.Contains("HashSet"))
                {
                    typeName = $"{notExtractedPart}{typeName}, {assemblyName}]]";
                    assemblyName = typeof(HashSet<>).Assembly.FullName;
                }
                else if (notExtractedPart.Contains("Melvidor.Support.Classic.SupportStructure`1[["))
                {
                    typeName = $"{notExtractedPart}{typeName}, {assemblyName}]]";
                }

                // Without throwOnError, a composed name that does not resolve gives null rather
                // than an exception.
                return System.Type.GetType($"{typeName}, {assemblyName}");
            }
        }

        internal abstract void Generate(float size, bool withOffset);

        public List<Point3> GetVertices => Vertices;
        public List<TriangleIndices> GetIndices => Indices;

        private HashSet<Point3> _supportedPoints;
        /// <summary>
        /// Built on first read from GetSupportedPoints and then cached. Assigning null makes the
        /// next read rebuild it, and until then later changes to what GetSupportedPoints would
        /// yield are not seen.
        /// </summary>
        internal HashSet<Point3> SupportedPoints { get => _supportedPoints ?? (_supportedPoints = new HashSet<Point3>(GetSupportedPoints())); set => _supportedPoints = value; }

        /// <summary>
        /// With this default, no point counts as supported, so FindTopFacesForTriangle marks no top
        /// triangle unless a subclass overrides it.
        /// </summary>
        protected virtual IEnumerable<Point3> GetSupportedPoints()
        {
            return new List<Point3>();
        }

        /// <summary>
        /// The kind feeds both TypeToInt and the kind number stored by GetSupportModel.
        /// </summary>
        protected abstract SupportKind Type { get; }

        public Guid Id { get; protected set; }
        public float Size { get; protected set; }
        private bool _supportOffset;
        public bool SupportOffset { get => _supportOffset; protected set => _supportOffset = value; }
        private bool _supportFromPlate;
        /// <summary>
        /// The getter is private and is read only in Clip, where true replaces each prism's top Z
        /// with the plate height.
        /// </summary>
        public bool SupportFromPlate { private get => _supportFromPlate; set => _supportFromPlate = value; }

        protected SupportStructure()
        {

            // SupportOffset starts as true; subclasses can change it through the protected setter.
            _supportOffset = true;
        }

        internal int TriangleIndex;

        public int TypeToInt()
        {
            return (int)Type;
        }

        public SupportModel GetSupportModel()
        {
            // The snapshot holds only Id, kind, Size and SupportOffset. SupportFromPlate and the
            // mesh itself are not carried.
            return new SupportModel(Id, (int)Type, Size, SupportOffset);
        }

        /// <summary>
        /// Returns null as soon as a cancellation is seen between steps. Because Vertices and
        /// Indices are replaced only at the end, a cancelled run leaves them as they were.
        /// </summary>
        internal MeshResult FixMesh(global::ClipContext environment, int currentProgress, Action<int, string> progressChanged, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }

            double[] vertices = Point3.VerticesToArray(Vertices);
            int[] indices = TriangleIndices.IndicesToArray(Indices);

            // The third argument is the face count: here one TriangleIndices entry per face, as in
            // Clip, where it is indices.Count / 3 for a flat index list.
            MeshResult model = environment.MakeModel(vertices, indices, Indices.Count);

            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }

            model.Fix();
            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }
            // The callback answers false once cancellation is requested, which lets the merge see
            // the request while it runs.
            model.MergeEqualVertices(progress => !cancellationTokenSource.IsCancellationRequested, false);

            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }

            ReduceIntersectionsAndFix(model, cancellationTokenSource, currentProgress, progressChanged);
            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }
            model.MakeSolid(-0.01, 0.0001, null);

            if (cancellationTokenSource.IsCancellationRequested)
            {
                return null;
            }

            // The repaired solid's vertices and faces replace the support's own lists, so later
            // reads of Vertices, and Clip's footprint and plate bounds, use the repaired mesh.
            SolidData solid = model.GetSolid();
            Vertices = Point3.VerticesFromArray(solid.GetVertices());
            Indices = TriangleIndices.IndicesFromArray(solid.GetFaces());
            return model;
        }

        /// <summary>
        /// Works in stages. Above 50000 self-intersections it first calls ReduceIntersections. If
        /// the count is still above 50000 it calls FixMarginal. If any intersections remain, it
        /// calls Fix. For example, 80000 may drop to 60000, then to 1200, and then go to Fix, while
        /// 30000 goes straight to Fix.
        /// </summary>
        private void ReduceIntersectionsAndFix(MeshResult solid, System.Threading.CancellationTokenSource cancellationTokenSource, int currentProgress, Action<int, string> progressChanged)
        {
            int numberOfIntersections = solid.GetIntersectionCount();
            if (numberOfIntersections > 50000)
            {
                // The message is shown while a heavy stage runs and is cleared afterwards with an
                // empty string. The progress value passed stays currentProgress.
                progressChanged?.Invoke(currentProgress, LocalizedString.WorkingOnSharpAreasMessage);
                solid.ReduceIntersections(progress => !cancellationTokenSource.IsCancellationRequested);
                progressChanged?.Invoke(currentProgress, string.Empty);
                // The count is taken again so that the next threshold tests the mesh as it is now.
                numberOfIntersections = solid.GetIntersectionCount();
            }

            if (numberOfIntersections > 50000)
            {
                progressChanged?.Invoke(currentProgress, LocalizedString.WorkingOnSharpAreasMessage);
                solid.FixMarginal(progress => !cancellationTokenSource.IsCancellationRequested);
                progressChanged?.Invoke(currentProgress, string.Empty);
                numberOfIntersections = solid.GetIntersectionCount();
            }

            if (numberOfIntersections > 0)
            {

                // Only the final Fix is guarded here. The earlier stages rely on their own
                // callbacks.
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                solid.Fix(progress => !cancellationTokenSource.IsCancellationRequested);
            }
        }

        private bool IsPointSupported(Point3 x)
        {
            // Membership depends on Point3 equality and hashing in the cached set.
            return SupportedPoints.Contains(x);
        }

        private void FindTopFacesForTriangle(List<ModelTriangle> modelTrianglesToAir, ref HashSet<ModelTriangle> topTriangles)
        {
            foreach (var triangle in modelTrianglesToAir)
            {
                // A model triangle counts as a top triangle when any one of its three points is a
                // supported point.
                if (triangle.Points.Any(IsPointSupported))
                {
                    topTriangles.Add(triangle);
                }
            }
        }

        /// <summary>
        /// The footprint is the XY box of the vertices lying within 0.001 of the highest Z. Its
        /// bounds come only from those vertices. For example, top vertices with X between 2 and
        /// 5 give minX = 2 and maxX = 5. If Vertices is empty, Max throws.
        /// </summary>
        private void FindTopFacesForPoint(List<ModelTriangle> modelTrianglesToAir, ref HashSet<ModelTriangle> topTriangles)
        {
            var maxZ = Vertices.Max(x => x.Z);

            double minX = double.MaxValue;
            double minY = double.MaxValue;
            double maxX = double.MinValue;
            double maxY = double.MinValue;

            foreach (var point in Vertices)
            {
                // The float tolerance is widened to double before the comparison, so points up to
                // 0.001 below the peak still count as top vertices.
                if (Math.Abs(point.Z - maxZ) < 0.001f)
                {
                    if (point.X < minX)
                    {
                        minX = point.X;
                    }
                    if (point.Y < minY)
                    {
                        minY = point.Y;
                    }
                    if (point.X > maxX)
                    {
                        maxX = point.X;
                    }
                    if (point.Y > maxY)
                    {
                        maxY = point.Y;
                    }
                }
            }

            // Both corners sit at maxZ, so the box is flat at the support's top height.
            var from = new Point3(minX, minY, maxZ);
            var to = new Point3(maxX, maxY, maxZ);

            foreach (var triangle in modelTrianglesToAir)
            {
                // Which triangles fall inside the box is decided by ModelTriangle.IsInRange.
                if (triangle.IsInRange(from, to))
                {
                    topTriangles.Add(triangle);
                }
            }
        }

        private HashSet<ModelTriangle> FindTopTriangles(List<ModelTriangle> modelTrianglesToAir)
        {
            var topTriangles = new HashSet<ModelTriangle>();

            // This is a runtime type test: point supports and their subclasses use the footprint
            // box, and every other support kind uses the supported points.
            var isPoint = this is SupportPointStructure;

            if (isPoint)
            {
                FindTopFacesForPoint(modelTrianglesToAir, ref topTriangles);
            }
            else
            {
                FindTopFacesForTriangle(modelTrianglesToAir, ref topTriangles);
            }

            return topTriangles;
        }

        internal void Clip(List<ModelTriangle> modelTrianglesToAir, global::ClipContext environment, MeshResult supportSolid, int currentProgress, Action<int, string> progressChanged, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            // An empty mesh returns early. This also keeps Max in FindTopFacesForPoint and the
            // plate bounds from running on no vertices.
            if (!Vertices.Any())
            {
                return;
            }

            var vertices = new List<double>();
            var indices = new List<int>();

            // Top triangles are the faces this support holds up, and they are never extruded
            // below.
            var topTriangles = FindTopTriangles(modelTrianglesToAir);

            // The plate overlap check is a cheap filter that runs before a one-triangle model is
            // built and tested for each candidate.
            var plate = new PlateBounds(Vertices.ToArray());
            var triangleMap = new Dictionary<EdgeKey, int>();
            var trianglesForClip = new List<ModelTriangle>();
            foreach (var triangle in modelTrianglesToAir)
            {
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                if (topTriangles.Contains(triangle))
                {
                    continue;
                }

                if (!plate.Overlaps(triangle.Range))
                {
                    continue;
                }

                var firstPoint = triangle.Points[0];
                var secondPoint = triangle.Points[1];
                var thirdPoint = triangle.Points[2];

                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                var checkingModel = environment.MakeModel(new[]{
                            firstPoint.X, firstPoint.Y, firstPoint.Z,
                            secondPoint.X, secondPoint.Y,secondPoint.Z,
                            thirdPoint.X, thirdPoint.Y, thirdPoint.Z
                }, new[] { 0, 1, 2 }, 1);

                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                // Each candidate is tested on its own against the support solid, and its temporary
                // model is deactivated right after the test.
                var relationship = environment.TestModels(supportSolid, checkingModel);
                checkingModel.Deactivate();

                // Only triangles inside or crossing the solid are kept. Any other result leaves
                // the triangle out.
                if (relationship == ClipResult.TriangleIsInSolid || relationship == ClipResult.TriangleCrossesSolid)
                {
                    trianglesForClip.Add(triangle);

                    // Each kept triangle's three edges are counted, so the second pass can tell
                    // which edges more than one kept triangle shares.
                    var fwd = new EdgeKey(triangle.Points[0], triangle.Points[1]);
                    var sec = new EdgeKey(triangle.Points[1], triangle.Points[2]);
                    var thi = new EdgeKey(triangle.Points[2], triangle.Points[0]);
                    if (triangleMap.TryGetValue(fwd, out int count))
                    {
                        triangleMap[fwd] = count + 1;
                    }
                    else
                    {
                        triangleMap.Add(fwd, 1);
                    }

                    if (triangleMap.TryGetValue(sec, out count))
                    {
                        triangleMap[sec] = count + 1;
                    }
                    else
                    {
                        triangleMap.Add(sec, 1);
                    }

                    if (triangleMap.TryGetValue(thi, out count))
                    {
                        triangleMap[thi] = count + 1;
                    }
                    else
                    {
                        triangleMap.Add(thi, 1);
                    }
                }
            }

            foreach (var triangle in trianglesForClip)
            {
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                // When the lookup finds a count above 1, that edge gets no side wall. An edge met
                // only once keeps its wall.
                var indexFwd = 0;
                var indexSec = 0;
                var indexThi = 0;

                var addFwd = true;
                var addSec = true;
                var addThi = true;
                if (triangleMap.TryGetValue(new EdgeKey(triangle.Points[0], triangle.Points[1]), out indexFwd) && indexFwd > 1)
                {
                    addFwd = false;
                }
                if (triangleMap.TryGetValue(new EdgeKey(triangle.Points[1], triangle.Points[2]), out indexSec) && indexSec > 1)
                {
                    addSec = false;
                }
                if (triangleMap.TryGetValue(new EdgeKey(triangle.Points[0], triangle.Points[2]), out indexThi) && indexThi > 1)
                {
                    addThi = false;
                }


                // Prism vertices: 0 to 2 are the triangle's corners at their own Z, or at plate.Z
                // when SupportFromPlate is set, and 3 to 5 are the same X and Y at Z = 0.
                var verticesTriangle = new[]
                {
                                triangle.Points[0].X, triangle.Points[0].Y, !SupportFromPlate ? triangle.Points[0].Z :  plate.Z,
                                triangle.Points[1].X, triangle.Points[1].Y, !SupportFromPlate ? triangle.Points[1].Z :  plate.Z,
                                triangle.Points[2].X, triangle.Points[2].Y, !SupportFromPlate ? triangle.Points[2].Z :  plate.Z,

                                triangle.Points[0].X, triangle.Points[0].Y, 0,
                                triangle.Points[1].X, triangle.Points[1].Y, 0,
                                triangle.Points[2].X, triangle.Points[2].Y, 0
                };

                // The top face uses 0,1,2. Each edge that keeps a wall adds two triangles joining
                // the top edge to the bottom edge below it: edge 0-1 with 3-4, edge 1-2 with 4-5,
                // and edge 2-0 with 5-3.
                var indicesTriangle = new List<int>
                        {
                            0,1,2
                        };
                if (addFwd)
                {
                    indicesTriangle.AddRange(new[]
                                {
                                    3,1,0,
                                    1,3,4
                                });
                }
                if (addSec)
                {
                    indicesTriangle.AddRange(new[]
                                {
                                    5,2,1,
                                    1,4,5
                                });
                }
                if (addThi)
                {
                    indicesTriangle.AddRange(new[]
                                {
                                    0,2,5,
                                    5,3,0
                                });
                }

                // The bottom face lists its corners in reverse order, so it faces the other way
                // from the top face.
                indicesTriangle.AddRange(new[]
                        {
                            5,4,3
                        });

                var indx = indicesTriangle.ToArray();
                // The prism's local indices are shifted by the number of vertices already stored.
                // For example, after two prisms the list holds 36 doubles, so local index 0
                // becomes 12.
                var count = vertices.Count / 3;
                for (int i = 0; i < indx.Length; i++)
                {
                    indx[i] += count;
                }

                vertices.AddRange(verticesTriangle);
                indices.AddRange(indx);
            }

            // With no kept triangle nothing is united, and Vertices and Indices stay unchanged.
            if (vertices.Any())
            {
                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }

                var additionalPartOfSupport = environment.MakeModel(vertices.ToArray(), indices.ToArray(),
                    indices.Count / 3);

                // Errors from Fix, MergeEqualVertices or the intersection stages are swallowed, so
                // the prisms are still united in whatever state those steps left them.
                try
                {
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        return;
                    }
                    additionalPartOfSupport.Fix();
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        return;
                    }
                    additionalPartOfSupport.MergeEqualVertices(progress => !cancellationTokenSource.IsCancellationRequested, false);
                    if (cancellationTokenSource.IsCancellationRequested)
                    {
                        return;
                    }
                    try
                    {
                        ReduceIntersectionsAndFix(additionalPartOfSupport, cancellationTokenSource, currentProgress, progressChanged);
                    }
                    catch { }
                }
                catch { }

                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                // If Unite throws, the error is dropped and the support is still rebuilt below
                // from supportSolid as it stands.
                try
                {
                    environment.Unite(supportSolid, additionalPartOfSupport, progress => !cancellationTokenSource.IsCancellationRequested);
                }
                catch { }

                if (cancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }

                // The support's lists are replaced by the faces of the supplied solid, not by
                // those of the prisms alone.
                var solid = supportSolid.GetSolid();

                Vertices = Point3.VerticesFromArray(solid.GetVertices());
                Indices = TriangleIndices.IndicesFromArray(solid.GetFaces());

            }
        }
    }
}
