/*
 * Reads 3D models out of a zip archive. Load opens every entry whose path ends with
 * "3d/3dmodel.model" and hands it to ParseModelFile, which deserializes the XML with
 * XmlSerializer. For each build item, the matching object is built through CreateModel and
 * BuildObjectModel; these recurse into component objects and merge their meshes into one vertex
 * and triangle list. The build item's transform and a unit-scale matrix are then appended. Build
 * items and components are processed in parallel, so the order of the returned models is not
 * fixed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Melvidor.Data;
using ProgressStreams;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.Threading.Tasks;
using ModelLoaders;
using System.ComponentModel;
using System.IO.Compression;

namespace ModelImport
{
    public class ZipModelImporter : ModelLoader
    {
        /// <summary>
        /// Always reports true; this loader needs no separate loading step.
        /// </summary>
        public override bool IsLoaded
        {
            get { return true; }
        }

        /// <summary>
        /// Collects models from every matching entry, so an archive with several model parts
        /// returns them all in one list. It throws if none yield a model.
        /// </summary>
        public override List<Model3> Load(Stream stream)
        {
            List<Model3> models = new List<Model3>();

            using (var zip = new ZipArchive(stream))
            {
                foreach (var entry in zip.Entries)
                {
                    // The match is a case-insensitive suffix check, so both "3D/3DModel.model" and
                    // a deeper path ending in "3d/3dmodel.model" are accepted.
                    if (entry.FullName.EndsWith("3d/3dmodel.model", StringComparison.OrdinalIgnoreCase))
                    {
                        Stream str = null;
                        try
                        {
                            str = entry.Open();
                            models.AddRange(ParseModelFile(str));
                        }
                        catch
                        {
                            throw;
                        }
                        finally
                        {
                            // The entry stream is closed whether parsing succeeds or throws.
                            if (str != null)
                                str.Close();
                        }
                    }
                }
            }

            if (models.Count == 0)
            {
                throw new Exception("No model found");
            }

            return models;
        }
        /// <summary>
        /// Reports 1 at the start, up to 95 while the XML stream is read, and 99 when the models
        /// are built.
        /// </summary>
        private List<Model3> ParseModelFile(Stream s)
        {
            ReportProgress(1);

            // The entry is buffered into memory first. The XML is then read twice: once to find
            // the namespace, and once to deserialize.
            var ms = new MemoryStream();
            s.CopyTo(ms);
            ms.Position = 0;
            ProgressStream progressStream = new ProgressStream(ms);
            progressStream.SetCancellationSource(CancelToken);
            // The serializer reads through this wrapper rather than ms directly, so its reads
            // raise the progress events and honour CancelToken.
            ProgressStream stream = progressStream;
            stream.AddProgressChanged(OnProgressChanged);

            var reader = XmlReader.Create(ms);

            string s_space = "http://schemas.microsoft.com/3dmanufacturing/core/2015/02";
            // Skips ahead to the first element named "model". Its declared xmlns replaces the
            // default namespace, so the serializer's root matches whatever namespace the file
            // uses.
            while (reader.LocalName != "model")
            {
                if (!reader.Read())
                    break;
            }
            s_space = reader.GetAttribute("xmlns");

            var root = new XmlRootAttribute("model") { Namespace = s_space };
            var serializer = new XmlSerializer(typeof(Melvidor.IO.Implementation.CT_Model), root);
            // Rewinds the shared buffer after the namespace scan. Without this, deserialization
            // would start partway into the document.
            ms.Position = 0;

            var fileModel = (Melvidor.IO.Implementation.CT_Model)serializer.Deserialize(stream);

            var models = new System.Collections.Generic.List<Model3>();

            // Converts the file's unit to millimetres. For example, inch gives 25.4, so a 2-unit
            // edge becomes 50.8. Millimetre and any unlisted unit keep a scale of 1.
            double scale = 1;

            switch (fileModel.unit)
            {
                case Melvidor.IO.Implementation.ST_Unit.micron:
                    scale = 0.001;
                    break;
                case Melvidor.IO.Implementation.ST_Unit.centimeter:
                    scale = 10;
                    break;
                case Melvidor.IO.Implementation.ST_Unit.inch:
                    scale = 25.4;
                    break;
                case Melvidor.IO.Implementation.ST_Unit.foot:
                    scale = 304.8;
                    break;
                case Melvidor.IO.Implementation.ST_Unit.meter:
                    scale = 1000;
                    break;
            }

            // Only object resources are kept; other resource kinds in Items are ignored.
            var objects = fileModel.resources.Items.Where(item => item.GetType() == typeof(Melvidor.IO.Implementation.CT_Object)).Select(o => (Melvidor.IO.Implementation.CT_Object)o);
            // Build items run concurrently. The shared result list is therefore only written
            // inside the lock below, and the output order may differ from the order of the build
            // items.
            Parallel.ForEach(fileModel.build, (obj) =>
            {
                var o = objects.First((o) => o.id == obj.objectid);

                if (o != null)
                {
                    var m = CreateModel(fileModel, o);

                    if (m != null)
                    {
                        Model3 model = m;

                        // The build item's matrix is appended to the model's transform list after
                        // entries 12 and 13 are set to 0.
                        if (obj.transform != null)
                        {
                            var transform = new Matrix4(obj.transform);
                            transform.elements[12] = 0;
                            transform.elements[13] = 0;

                            model.TransformationMatrixes.Add(transform);
                        }
                        else
                            model = m;
                        // The scale matrix is appended after the build transform. Each diagonal
                        // value passes through float before being stored.
                        if (scale != 1)
                        {
                            var scaleTransform = new Matrix4(new double[]
                            {
                                (float)scale,0,0,0,
                                0,(float)scale,0,0,
                                0,0,(float)scale,0,
                                0,0,0,1,
                            });
                            model.TransformationMatrixes.Add(scaleTransform);
                        }

                        lock (models)
                        {
                            models.Add(model);
                        }
                    }
                }
            });

            ReportProgress(99);
            ms.Close();
            return models;
        }

        /// <summary>
        /// Only objects of type model are built. Any other type returns null, which the caller
        /// skips.
        /// </summary>
        private Model3 CreateModel(Melvidor.IO.Implementation.CT_Model fileModel, Melvidor.IO.Implementation.CT_Object o)
        {
            Model3 model = null;

            switch (o.type)
            {
                case Melvidor.IO.Implementation.ST_ObjectType.model:
                    model = BuildObjectModel(fileModel, o);
                    break;
            }

            return model;
        }
        private Model3 BuildObjectModel(Melvidor.IO.Implementation.CT_Model fileModel, Melvidor.IO.Implementation.CT_Object o)
        {
            return BuildObjectModel(fileModel, o, new HashSet<Melvidor.IO.Implementation.CT_Object>());
        }
        /// <summary>
        /// The path holds the objects on the current chain of references. Re-adding one means an
        /// object contains itself, directly or through components, which would otherwise recurse
        /// without end.
        /// </summary>
        private Model3 BuildObjectModel(Melvidor.IO.Implementation.CT_Model fileModel, Melvidor.IO.Implementation.CT_Object o, HashSet<Melvidor.IO.Implementation.CT_Object> path)
        {
            if (!path.Add(o))
                throw new Exception("Component references form a cycle");

            // An object holds either a mesh or a list of components. Anything else yields null.
            if (o.Item.GetType() == typeof(Melvidor.IO.Implementation.CT_Mesh))
                return BuildMeshModel((Melvidor.IO.Implementation.CT_Mesh)o.Item);
            else if (o.Item.GetType() == typeof(Melvidor.IO.Implementation.CT_Components))
                return BuildComponentsModel(fileModel, (Melvidor.IO.Implementation.CT_Components)o.Item, path);

            return null;
        }
        private Model3 BuildComponentsModel(Melvidor.IO.Implementation.CT_Model fileModel, Melvidor.IO.Implementation.CT_Components o)
        {
            return BuildComponentsModel(fileModel, o, new HashSet<Melvidor.IO.Implementation.CT_Object>());
        }
        private Model3 BuildComponentsModel(Melvidor.IO.Implementation.CT_Model fileModel, Melvidor.IO.Implementation.CT_Components o, HashSet<Melvidor.IO.Implementation.CT_Object> path)
        {
            var objects = fileModel.resources.Items.Where(item => item.GetType() == typeof(Melvidor.IO.Implementation.CT_Object)).Select(o => (Melvidor.IO.Implementation.CT_Object)o);
            // Each component gets its own copy of the path, so two siblings may reference the same
            // object without being reported as a cycle. A chain A→B→A still throws.
            var models = o.component.AsParallel().Select((c) =>
            {
                var m = BuildObjectModel(fileModel, objects.First((o) => o.id == c.objectid), new HashSet<Melvidor.IO.Implementation.CT_Object>(path));
                if (m != null)
                {
                    if (c.transform != null)
                    {
                        m.TransformationMatrixes.Add(new Matrix4(c.transform));
                        // A component with a transform is replaced by the model returned from
                        // GetTransformedModel after its matrix is added.
                        return m.GetTransformedModel(true, false, true);
                    }
                    else
                        return m;
                }
                return null;
            }).Where(m => m != null).ToList();

            if (models.Any())
            {
                // Folds the list into its first element, one pair at a time. An empty list returns
                // null.
                while (models.Count > 1)
                {
                    models[0] = MergeModels(models[0], models[1]);
                    models.RemoveAt(1);
                }
            }

            return models.FirstOrDefault();
        }
        /// <summary>
        /// Appends b's vertices to a and shifts b's triangle indices past a's old vertices. For
        /// example, if a has 4 vertices, b's triangle (0,1,2) becomes (4,5,6). The result is a,
        /// changed in place.
        /// </summary>
        private Model3 MergeModels(Model3 a, Model3 b)
        {
            int newIndexStart = a.Vertices.Count;

            a.Vertices = a.Vertices.Concat(b.Vertices).ToList();
            a.Triangles = a.Triangles.Concat(b.Triangles.ToList().Select((t) => OffsetTriangle(t, newIndexStart)).ToList()).ToList();

            return a;
        }
        private TriangleIndices OffsetTriangle(TriangleIndices t, int newIndexStart)
        {
            t.V1 += newIndexStart;
            t.V2 += newIndexStart;
            t.V3 += newIndexStart;
            return t;
        }

        private Model3 BuildMeshModel(Melvidor.IO.Implementation.CT_Mesh mesh)
        {
            // The vertex count is passed to ValidateTriangle along with each triangle.
            var verticesCount = mesh.vertices.Length;
            var model = new Model3()
            {
                Vertices = mesh.vertices.Select((v) => ValidatePoint(new Point3((float)v.x, (float)v.y, (float)v.z))).ToList(),
                Triangles = mesh.triangles.Select((v) => ValidateTriangle(new TriangleIndices()
                {
                    V1 = int.Parse(v.v1),
                    V2 = int.Parse(v.v2),
                    V3 = int.Parse(v.v3),
                }, verticesCount)).ToList()
            };

            // A mesh with no vertices or no triangles fails the whole import, not just this
            // object.
            if (model.Vertices.Count == 0 || model.Triangles.Count == 0)
                throw new Exception("Mesh is empty");

            return model;
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Maps the read progress into 0–95 so the final report of 99 stays above it. For
            // example, 50 becomes 50*95/100 = 47 with integer division.
            ReportProgress(e.ProgressPercentage * 95 / 100);
        }
    }
}
