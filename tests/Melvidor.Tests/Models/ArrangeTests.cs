using System.Collections.Generic;
using System.Linq;
using App.M200Plus;
using Melvidor.Algorithms.AutoArrange;
using Melvidor.Data;
using ModelArrangement;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class ArrangeTests
    {
        /// <summary>
        /// Centred on its origin, then lifted by half its size so it rests on the plate: size 60
        /// gives Z 30.
        /// </summary>
        private static Model3 PlacedCube(double size, double x, double y)
        {
            var cube = TestMeshes.Cube(size);
            cube.CenterMesh();
            cube.Move = new Point3(x, y, size / 2);
            return cube;
        }

        /// <summary>
        /// Square footprints overlap when both axis distances are below the mean of the two sizes:
        /// 60 and 40 must be 50 apart.
        /// </summary>
        private static bool Overlap(AutoArrangedModel a, double sa, AutoArrangedModel b, double sb)
        {
            return System.Math.Abs(a.Position.X - b.Position.X) < (sa + sb) / 2 && System.Math.Abs(a.Position.Y - b.Position.Y) < (sa + sb) / 2;
        }

        [Fact]
        public void CubesArePackedApartOnThePlate()
        {
            var printer = new M200PlusPrinter();
            var sizes = new[] { 60.0, 40, 30, 20 };
            // All four start at the same point, so the arranger has to move every one of them
            // apart.
            var cubes = sizes.Select(s => PlacedCube(s, 100, 100)).ToList();

            Assert.True(new ModelArranger().TryArrangeAll(cubes, printer, out var result));

            Assert.Equal(4, result.Count);
            // Results are matched to their sizes by id, not by list order.
            var placed = result.Select(r => (r, size: sizes[cubes.FindIndex(c => c.Id == r.Id)])).ToList();
            foreach (var (r, size) in placed)
            {
                // Both edges on each axis must lie within the plate.
                Assert.InRange(r.Position.X - size / 2, 0, printer.BuildPlatform().X);
                Assert.InRange(r.Position.X + size / 2, 0, printer.BuildPlatform().X);
                Assert.InRange(r.Position.Y - size / 2, 0, printer.BuildPlatform().Y);
                Assert.InRange(r.Position.Y + size / 2, 0, printer.BuildPlatform().Y);
                Assert.DoesNotContain(placed, o => o.r != r && Overlap(r, size, o.r, o.size));
            }
        }

        [Fact]
        public void AddedCubeMovesOffAnOccupiedCentre()
        {
            var printer = new M200PlusPrinter();
            // The first cube sits at the plate's centre. The added one must find another place.
            var first = PlacedCube(40, printer.BuildPlatform().X / 2, printer.BuildPlatform().Y / 2);
            var added = PlacedCube(30, 0, 0);

            Assert.True(new ModelArranger().TryArrange(added, new List<Model3> { first, added }, printer, out var result));

            // The chosen place is also written onto the model's Move.
            Assert.Equal(added.Move, result.Position);
            Assert.False(added.GetTransformedModel(true).IntersectsWith(first.GetTransformedModel(true)));
        }

        [Fact]
        public void ModelsThatDoNotFitAreNotArranged()
        {
            var printer = new M200PlusPrinter();
            // Two 150 mm cubes. The test relies on the plate not holding both of them.
            var cubes = new List<Model3> { PlacedCube(150, 0, 0), PlacedCube(150, 0, 0) };

            Assert.False(new ModelArranger().TryArrangeAll(cubes, printer, out _));
            // The same holds when one cube is arranged against a list that already holds another
            // 150 mm cube.
            Assert.False(new ModelArranger().TryArrange(cubes[1], cubes.Take(1).Append(PlacedCube(150, 0, 0)).ToList(), printer, out _));
        }
    }
}
