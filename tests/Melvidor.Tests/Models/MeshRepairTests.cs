using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Melvidor.Data;
using MeshRepair;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class MeshRepairTests
    {
        [Fact]
        public void BrokenCubeComesBackClosed()
        {
            // Every triangle with its own three corners (as STL stores them), one triangle
            // missing (a hole in the bottom), one degenerate triangle, and one top triangle wound the
            // wrong way.
            var corners = TestMeshes.CubePoints(10);
            var points = new List<Point3>();
            var triangles = new List<TriangleIndices>();
            // Skip(1) drops one of the 12 triangles. The other 11 get 3 points each: 33 points.
            foreach (var f in TestMeshes.CubeFaces.Skip(1))
            {
                triangles.Add(new TriangleIndices(points.Count, points.Count + 1, points.Count + 2));
                points.AddRange(f.Select(i => corners[i].Clone()));
            }
            // Swapping the second and third corners reverses the winding of the second triangle.
            triangles[1] = new TriangleIndices(triangles[1].V1, triangles[1].V3, triangles[1].V2);
            // Degenerate: index 0 is used twice.
            triangles.Add(new TriangleIndices(0, 0, 1));

            var repairer = new MeshRepairer(points, triangles);
            bool? unchanged = repairer.RepairMesh(_ => { }, new CancellationTokenSource());

            // false means the mesh was changed. A sound cube gives true.
            Assert.False(unchanged);
            // The 33 points merge into the cube's 8 corners. The hole is filled and the degenerate
            // triangle dropped, leaving 12 triangles.
            Assert.Equal(8, repairer.Points().Count);
            Assert.Equal(12, repairer.Triangles().Count);
            Assert.True(TestMeshes.IsClosed(repairer.Triangles()));
        }

        [Fact]
        public void EachTriangleOfAClosedCubeFlippedInTurnIsTurnedBack()
        {
            // Once for each of the cube's 12 triangles.
            for (int flipped = 0; flipped < TestMeshes.CubeFaces.Length; flipped++)
            {
                var cube = TestMeshes.Cube(10);
                var t = cube.Triangles[flipped];
                (t.V2, t.V3) = (t.V3, t.V2);

                var repairer = new MeshRepairer(cube.Vertices, cube.Triangles);

                Assert.False(repairer.RepairMesh(_ => { }, new CancellationTokenSource()));
                Assert.True(TestMeshes.IsClosed(repairer.Triangles()), $"triangle {flipped} flipped");
                // The cube's 1000 mm³ (CalculateVolume gives millilitres).
                Assert.Equal(1, new Model3 { Vertices = repairer.Points(), Triangles = repairer.Triangles() }.CalculateVolume(), 6);
            }
        }

        [Fact]
        public void SoundCubeIsLeftAsItIs()
        {
            var cube = TestMeshes.Cube(10);

            var repairer = new MeshRepairer(cube.Vertices, cube.Triangles);

            // true: nothing needed changing.
            Assert.True(repairer.RepairMesh(_ => { }, new CancellationTokenSource()));
            Assert.Equal(12, repairer.Triangles().Count);
        }
    }
}
