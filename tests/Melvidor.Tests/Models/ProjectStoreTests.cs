/*
 * Round-trips values through ObjectCache. WriteObject2 stores each value under a string key and
 * Save writes the file; a second ObjectCache on the same path then calls Load and ReadObject. On a
 * bad file or an entry it won't read, nothing is thrown: LastError is set and ReadObject returns
 * null. Each test writes to its own temporary path and deletes it in finally, even when an
 * assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using App.Storage;
using Melvidor.Data;
using StringResources;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class ProjectStoreTests
    {
        [Fact]
        public void SavedModelsAreReadBackEqual()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".project");
            var cube = TestMeshes.Cube(10);
            cube.Move = new Point3(30, 40, 5);
            // Move and MirrorFlip are set so the test also checks that placement survives the
            // file, not just the mesh.
            cube.MirrorFlip = true;
            try
            {
                // The project writer stores the printer model and the models under these keys.
                var store = new ObjectCache(path);
                store.WriteObject2(StringTable.GetMessage(35988), "M200 Plus");
                // The second, smaller cube lets the test check that order is kept: models[0] must
                // be the first cube.
                store.WriteObject2(StringTable.GetMessage(36082), new[] { cube, TestMeshes.Cube(5) });
                store.Save();
                // Save reports failure through LastError, not an exception, so a null here means
                // the write succeeded.
                Assert.Null(store.LastError);

                // A new instance reads only what is in the file, not the writer's memory.
                var read = new ObjectCache(path);
                read.Load();
                var models = read.ReadObject<Model3[]>(StringTable.GetMessage(36082));

                Assert.Null(read.LastError);
                Assert.Equal("M200 Plus", read.ReadObject<string>(StringTable.GetMessage(35988)));
                Assert.Equal(2, models.Length);
                Assert.Equal(cube.Id, models[0].Id);
                Assert.Equal(cube.Move, models[0].Move);
                Assert.True(models[0].MirrorFlip);
                Assert.Equal(cube.Vertices, models[0].Vertices);
                // Triangles are compared by their three vertex indices, as tuples.
                Assert.Equal(cube.Triangles.Select(t => (t.V1, t.V2, t.V3)), models[0].Triangles.Select(t => (t.V1, t.V2, t.V3)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BrokenProjectFileReportsAnError()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".project");
            // Three bytes that cannot be a saved project.
            File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
            try
            {
                var store = new ObjectCache(path);
                store.Load();

                // Load did not throw; the failure shows only in LastError, and reading any key
                // gives null.
                Assert.NotNull(store.LastError);
                Assert.Null(store.ReadObject<Model3[]>(StringTable.GetMessage(36082)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// A serializable type from the test assembly, not the program's.
        /// </summary>
        [Serializable]
        public class OutsideEntry
        {
            public string Text;
        }

        [Fact]
        public void EntryOfATypeOutsideTheProgramIsNotReadBack()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".project");
            try
            {
                var store = new ObjectCache(path);
                store.WriteObject2("E", new OutsideEntry { Text = "x" });
                store.Save();

                var read = new ObjectCache(path);
                read.Load();

                // Reading it back gives null and sets LastError. Whether writing it succeeded is
                // not checked.
                Assert.Null(read.ReadObject<OutsideEntry>("E"));
                Assert.NotNull(read.LastError);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
