/*
 * Cuts models with ModelSplitter.Split, given an axis name from the string table, a distance from
 * the selection's lowest point, the ids to cut, the models, and a flag that is true in every test.
 * Item1 of the result holds the new pieces and Item2 the models they came from. The tests check
 * that each piece is a closed surface and has the expected width, and that a plane outside the
 * model leaves both lists empty.
 */
using System;
using System.Collections.Generic;
using Melvidor.Data;
using ModelSplitting;
using StringResources;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class ModelSplitTests
    {
        [Fact]
        public void CubeSplitsIntoTwoClosedHalves()
        {
            var cube = TestMeshes.Cube(10);
            cube.CenterMesh();
            // CenterMesh centres the 10 mm cube on its own origin, so Move (50, 50, 5) puts X at
            // 45 to 55 and the bottom at Z 0.
            cube.Move = new Point3(50, 50, 5);

            // The axis names are hidden strings (X is 18192); the position counts from the
            // selection's lowest X when only the selection is split.
            var result = new ModelSplitter().Split(StringTable.GetMessage(18192), 4, new List<Guid> { cube.Id }, new List<Model3> { cube }, true);

            // The original cube is reported once, by its id, as the model that was split.
            Assert.Equal(cube.Id, Assert.Single(result.Item2).Id);
            Assert.Equal(2, result.Item1.Count);
            foreach (var half in result.Item1)
            {
                Assert.True(TestMeshes.IsClosed(half.Triangles));
            }
            // The plane sits at 45 + 4 = 49, leaving pieces 4 and 6 wide. The lower-X piece comes
            // first.
            Assert.Equal(4, result.Item1[0].MeshMaxPoint.X - result.Item1[0].MeshMinPoint.X, 5);
            Assert.Equal(6, result.Item1[1].MeshMaxPoint.X - result.Item1[1].MeshMinPoint.X, 5);
        }

        [Fact]
        public void TetrahedronSplitsIntoTwoClosedHalves()
        {
            // The cut face is a triangle (Z is 21228).
            var points = new List<Point3> { new Point3(0, 0, 0), new Point3(10, 0, 0), new Point3(0, 10, 0), new Point3(0, 0, 10) };
            // Four triangles over the four corners, the same index layout Model3 takes for the
            // cube.
            var tetrahedron = new Model3(points, new[] { 0, 2, 1, 0, 1, 3, 0, 3, 2, 1, 2, 3 });
            tetrahedron.CenterMesh();
            tetrahedron.Move = new Point3(50, 50, 5);

            var result = new ModelSplitter().Split(StringTable.GetMessage(21228), 4, new List<Guid> { tetrahedron.Id }, new List<Model3> { tetrahedron }, true);

            Assert.Equal(2, result.Item1.Count);
            foreach (var half in result.Item1)
            {
                // Closure shows the triangular cut face was filled on both pieces with matching
                // winding.
                Assert.True(TestMeshes.IsClosed(half.Triangles));
            }
        }

        [Fact]
        public void PlaneMissingTheModelSplitsNothing()
        {
            var cube = TestMeshes.Cube(10);

            // The cube is not centred, so it spans X 0 to 10. A plane 40 from its lowest X misses
            // it entirely.
            var result = new ModelSplitter().Split(StringTable.GetMessage(18192), 40, new List<Guid> { cube.Id }, new List<Model3> { cube }, true);

            Assert.Empty(result.Item1);
            Assert.Empty(result.Item2);
        }

        [Fact]
        public void CubeAtThePlateEdgeSplitsAtXZero()
        {
            var cube = TestMeshes.Cube(10);
            cube.CenterMesh();
            // Centred and moved to X 0, the cube spans X -5 to 5.
            cube.Move = new Point3(0, 50, 5);

            // 5 from the cube's lowest X puts the plane on X = 0.
            var result = new ModelSplitter().Split(StringTable.GetMessage(18192), 5, new List<Guid> { cube.Id }, new List<Model3> { cube }, true);

            Assert.Equal(2, result.Item1.Count);
            // The piece below the plane runs from -5 to 0.
            Assert.Equal(5, result.Item1[0].MeshMaxPoint.X - result.Item1[0].MeshMinPoint.X, 5);
        }
    }
}
