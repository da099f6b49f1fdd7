/*
 * Checks ShapeExtruder.Rebuild. It takes an outline as JSON, a 16-value transform, further numbers
 * fixed at 0, 0 and 100, and a raise height of 1.5. The outline is cast onto the models beneath
 * it, the result is new models carrying the raised shape, and the out list gives the ids of the
 * models used. One extruder is built over the models and can rebuild more than once. A last test
 * checks the winding of HexagonalPrism on its own.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using ShapeExtrusion;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class ShapeExtrusionTests
    {
        // A closed 2 by 2 square outline as the page sends a text glyph (last point repeats the
        // first).
        private const string Square = "{\"shape\":[{\"x\":-1,\"y\":-1},{\"x\":1,\"y\":-1},{\"x\":1,\"y\":1},{\"x\":-1,\"y\":1},{\"x\":-1,\"y\":-1}],\"holes\":[]}";

        /// <summary>
        /// The identity matrix with z at index 14, which lifts the outline by z.
        /// </summary>
        private static List<double> LiftedBy(double z) => new() { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, z, 1 };

        [Fact]
        public void ShapeAboveTheCubeIsEmbossedOnItsTop()
        {
            var cube = TestMeshes.Cube(10);
            cube.CenterMesh();
            // The centred 10 mm cube, moved up by 5, stands on Z 0 with its top at 10.
            cube.Move = new Point3(0, 0, 5);

            // Looking down from above: the outline 20 above the plate is cast onto the top face
            // and raised 1.5 from there.
            var result = new ShapeExtruder(new List<Model3> { cube }, _ => { }, CancellationToken.None)
                .Rebuild(new List<object> { Square }, LiftedBy(20), 0, 0, 100, 1.5f, out var ids);

            var model = Assert.Single(result);
            Assert.Equal(cube.Id, Assert.Single(ids));
            // The embossed result is a new model with its own id. The cube's id comes back in ids.
            Assert.NotEqual(cube.Id, model.Id);
            Assert.Equal(24, model.Triangles.Count);
            // The 24 triangles are the cube's 12 plus 12 for the raised square (4 walls of 2, and
            // 2 caps of 2). Skipping 12 and subtracting 8 renumbers the square's part from 0, as
            // if its vertices follow the cube's 8, so it can be checked closed on its own.
            Assert.True(TestMeshes.IsClosed(model.Triangles.Skip(12).Select(t => new TriangleIndices(t.V1 - 8, t.V2 - 8, t.V3 - 8)).ToList()));
            model.UpdateBoundingBox();
            // The cube's 10 plus the 1.5 raise gives 11.5.
            Assert.Equal(11.5, model.MeshMaxPoint.Z - model.MeshMinPoint.Z, 4);
        }

        [Fact]
        public void SecondRebuildStartsFromTheModelAgain()
        {
            var cube = TestMeshes.Cube(10);
            cube.CenterMesh();
            cube.Move = new Point3(0, 0, 5);
            var extruder = new ShapeExtruder(new List<Model3> { cube }, _ => { }, CancellationToken.None);
            var first = Assert.Single(extruder.Rebuild(new List<object> { Square }, LiftedBy(20), 0, 0, 100, 1.5f, out _));

            // The same extruder rebuilt with the same input matches the first result, so each
            // rebuild starts again from the original cube rather than the embossed one.
            var second = Assert.Single(extruder.Rebuild(new List<object> { Square }, LiftedBy(20), 0, 0, 100, 1.5f, out var ids));

            Assert.Equal(cube.Id, Assert.Single(ids));
            Assert.Equal(first.Triangles.Count, second.Triangles.Count);
            Assert.Equal(first.Move.Z, second.Move.Z, 4);
        }

        [Fact]
        public void ShapeBesideTheModelsAddsNothing()
        {
            var cube = TestMeshes.Cube(10);

            // The replacements move the square's X from -1 and 1 to 40 and 42. The uncentred cube
            // spans X 0 to 10, so nothing lies beneath the square.
            var result = new ShapeExtruder(new List<Model3> { cube }, _ => { }, CancellationToken.None)
                .Rebuild(new List<object> { Square.Replace("\"x\":-1", "\"x\":40").Replace("\"x\":1", "\"x\":42") }, LiftedBy(20), 0, 0, 100, 1.5f, out var ids);

            Assert.Empty(result);
            Assert.Empty(ids);
        }

        [Fact]
        public void HexagonalPrismWallsWindLikeItsCaps()
        {
            // Closed with one winding: every edge is walked once each way by its two triangles.
            Assert.True(TestMeshes.IsClosed(TriangleIndices.IndicesFromArray(new HexagonalPrism(1, 2).Indices.ToArray())));
        }
    }
}
