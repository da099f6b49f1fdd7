/*
 * Checks that the model loaders turn file bytes into meshes. Each test builds a file with
 * TestMeshes, gets a loader from ModelLoader.CreateLoader under a string-table key, and reads the
 * bytes from a memory stream. A cube in any of the formats must come back as one closed mesh of 8
 * vertices and 12 triangles. A 3MF package gives one model per build item, in millimetres, and the
 * legacy binary format keeps its stored move and scale. Unknown keys and damaged files must raise
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using ModelLoaders;
using StringResources;
using Xunit;

namespace Melvidor.Tests.Models
{
    /// <summary>
    /// The loader table keys are hidden strings; the stand-in returns each key's number, so the
    /// tests ask the table with the same accessor the program's format lists use.
    /// </summary>
    public class ModelLoaderTests
    {
        /// <summary>
        /// The key goes through StringTable.GetMessage, as the program's format lists do. The token
        /// source is fresh and never cancelled.
        /// </summary>
        private static List<Model3> Load(int key, byte[] file)
        {
            return ModelLoader.CreateLoader(StringTable.GetMessage(key), new CancellationTokenSource()).Load(new MemoryStream(file));
        }

        /// <summary>
        /// Each row pairs a loader key with the bytes of a 10 mm cube. Both STL forms share one
        /// key, so the loader behind it must accept binary bytes and text bytes alike.
        /// </summary>
        public static IEnumerable<object[]> CubeFiles()
        {
            yield return new object[] { 7182, TestMeshes.BinaryStl(10) };
            yield return new object[] { 7182, TestMeshes.TextStl(10) };
            yield return new object[] { 38600, TestMeshes.Obj(10) };
            yield return new object[] { 38612, TestMeshes.Ply(10) };
        }

        [Theory]
        [MemberData(nameof(CubeFiles))]
        public void CubeFileLoadsAsOneClosedMesh(int key, byte[] file)
        {
            var model = Assert.Single(Load(key, file));

            // The STL files repeat each corner per facet (36 vertices), so 8 here means the loader
            // merges shared corners.
            Assert.Equal(8, model.Vertices.Count);
            Assert.Equal(12, model.Triangles.Count);
            Assert.True(TestMeshes.IsClosed(model.Triangles));
            // Refreshes the box before reading it, so the 10 mm width is measured from the loaded
            // vertices.
            model.UpdateBoundingBox();
            Assert.Equal(10, model.MeshMaxPoint.X - model.MeshMinPoint.X, 5);
        }

        [Fact]
        public void ThreeMfBuildItemsBecomeModelsInMillimetres()
        {
            // Inches: the cube of 1 is 25.4 mm; the second item is two components, the second
            // moved by 2 on X, merged into one mesh.
            var models = Load(38588, TestMeshes.ThreeMf(1, "inch", 2));

            // Two build items give two models, one per item.
            Assert.Equal(2, models.Count);
            // The two-component object has 16 vertices, because its two cube copies are merged
            // without sharing corners. GetTransformedModel applies each model's placement before
            // measuring.
            var cube = models.Single(m => m.Vertices.Count == 8).GetTransformedModel();
            var pair = models.Single(m => m.Vertices.Count == 16).GetTransformedModel();
            Assert.Equal(25.4, cube.MeshMaxPoint.X - cube.MeshMinPoint.X, 4);
            Assert.Equal(24, pair.Triangles.Count);
            // The cube spans 0 to 1 inch and its copy spans 2 to 3 inches, so X covers 3 × 25.4 =
            // 76.2 mm. Y covers one cube.
            Assert.Equal(3 * 25.4, pair.MeshMaxPoint.X - pair.MeshMinPoint.X, 4);
            Assert.Equal(25.4, pair.MeshMaxPoint.Y - pair.MeshMinPoint.Y, 4);
        }

        [Fact]
        public void LegacyBinaryModelKeepsItsPlacementAndScale()
        {
            var model = Assert.Single(Load(38572, TestMeshes.LegacyBinary(10, 2)));

            Assert.Equal(8, model.Vertices.Count);
            Assert.Equal(12, model.Triangles.Count);
            // These are the 5 and 6 written first in the header's nine floats.
            Assert.Equal(5, model.Move.X);
            Assert.Equal(6, model.Move.Y);
            var placed = model.GetTransformedModel();
            // The 10 mm cube scaled by 2 spans 20 on Z.
            Assert.Equal(20, placed.MeshMaxPoint.Z - placed.MeshMinPoint.Z, 5);
        }

        [Fact]
        public void UnknownExtensionHasNoLoader()
        {
            Assert.Throws<KeyNotFoundException>(() => ModelLoader.CreateLoader(".xyz", null));
        }

        [Fact]
        public void BrokenFilesAreRejected()
        {
            // A binary STL cut short, a face pointing past the vertex list, a 3MF without a model.
            var cut = TestMeshes.BinaryStl(10).Take(300).ToArray();
            // The cube's first face is written as "3 0 2 1". Changing it to index 9 points past
            // the 8 vertices (0 to 7).
            var ply = System.Text.Encoding.ASCII.GetString(TestMeshes.Ply(10)).Replace("3 0 2 1", "3 0 2 9");
            var zip = new MemoryStream();
            // Disposing the archive writes an empty zip with no model entry. leaveOpen keeps the
            // stream readable afterwards.
            new System.IO.Compression.ZipArchive(zip, System.IO.Compression.ZipArchiveMode.Create, true).Dispose();

            // A full file is 84 + 12 × 50 = 684 bytes. Cutting it at 300 stops inside the fifth
            // facet while the header still claims 12.
            Assert.ThrowsAny<Exception>(() => Load(7182, cut));
            Assert.ThrowsAny<Exception>(() => Load(38612, System.Text.Encoding.ASCII.GetBytes(ply)));
            Assert.ThrowsAny<Exception>(() => Load(38588, zip.ToArray()));
        }
    }
}
