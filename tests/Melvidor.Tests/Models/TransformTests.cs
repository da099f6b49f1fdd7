using System.Collections.Generic;
using System.Linq;
using Melvidor.Data;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class TransformTests
    {
        // Signed volume: positive while the triangles wind outward.
        private static double Volume(Model3 m) => m.Triangles.Sum(t =>
        {
            Point3 a = m.Vertices[t.V1], b = m.Vertices[t.V2], c = m.Vertices[t.V3];
            // The determinant of a, b and c over 6 is the signed tetrahedron to the origin; summed
            // over a closed mesh it gives the enclosed volume wherever the origin is.
            return (a.X * (b.Y * c.Z - b.Z * c.Y) - a.Y * (b.X * c.Z - b.Z * c.X) + a.Z * (b.X * c.Y - b.Y * c.X)) / 6;
        });

        // The page's matrix: sixteen numbers, column by column, as a list of objects.
        private static List<object> Matrix(double sx, double sy, double sz) => new()
        {
            new List<object> { sx, 0, 0, 0, 0, sy, 0, 0, 0, 0, sz, 0, 100, 100, 100, 1 }
        };

        [Fact]
        public void PageTransformIsBakedAroundThePlacement()
        {
            var cube = TestMeshes.Cube(10);
            cube.CenterMesh();
            cube.Move = new Point3(50, 60, 10);

            // As UpdateModelsPositions applies it: the matrix (its translation dropped) and Move.
            cube.ApplyMatrix(Matrix(2, 1, 2));
            var placed = cube.GetTransformedModel(true);

            // Scaled 2, 1, 2 the cube is 20 by 10 by 20, centred on Move (50, 60, 10): x 40 to 60,
            // y 55 to 65, z 0 to 20, volume 4000; the 100 translation is dropped.
            Assert.Equal(new Point3(40, 55, 0), placed.MeshMinPoint);
            Assert.Equal(new Point3(60, 65, 20), placed.MeshMaxPoint);
            // The stored mesh stays 10 wide: the matrix is applied only when the placed model is
            // built.
            Assert.Equal(10, cube.MeshMaxPoint.X - cube.MeshMinPoint.X, 9);
            Assert.Equal(4000, Volume(placed), 6);
        }

        [Fact]
        public void MirroredModelKeepsItsFacesOutward()
        {
            var cube = TestMeshes.Cube(10);
            cube.ApplyMatrix(Matrix(-1, 1, 1));
            // Scaling x by -1 turns the winding inside out; MirrorFlip restores it in the mesh
            // output, while mesh: false keeps the mirrored winding and gives -1000.
            cube.MirrorFlip = true;

            Assert.Equal(1000, Volume(cube.GetTransformedModel()), 6);
            Assert.Equal(-1000, Volume(cube.GetTransformedModel(mesh: false)), 6);
        }
    }
}
