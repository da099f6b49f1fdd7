using System.Linq;
using PolygonPaths;
using LongGeometry;
using PathOffsetting;
using Printing.Enums;
using PolygonSets;
using Slicing.SkeletonInfill;
using Xunit;

namespace Melvidor.Tests.Slicing
{
    // Small-area infill and thin-wall contours follow the Voronoi skeleton of the area
    // (PolygonBuilder): a line midway between the walls, valued with half the local width.
    public class SkeletonInfillTests
    {
        // Corners in millimetres; grid units are 1e7 per millimetre.
        private static Polygon2 Outline(params double[] xy)
        {
            var path = new Polygon2();
            for (var i = 0; i < xy.Length; i += 2)
            {
                path.Add(new LongPair((long)(xy[i] * 1e7), (long)(xy[i + 1] * 1e7)));
            }
            return path;
        }

        [Fact]
        public void Small_infill_of_a_narrow_strip_is_one_line_along_its_middle()
        {
            // A 20 x 2 mm strip, with the filler SnakeInfill.CreateInfillForRole builds for small infill.
            var filler = new InfillGenerator(0.4, 2.5, ContourType.VisibleSmallInfill);

            var path = Assert.Single(filler.Fill(new PolygonSet { Outline(0, 0, 20, 0, 20, 2, 0, 2) }, 0)).Cast<ValuedSegment>().ToList();

            Assert.All(path, s => Assert.Equal(ContourType.VisibleSmallInfill, s.GetTool()));
            foreach (var s in path)
            {
                Assert.InRange(s.StartPoint.Y, 0.98, 1.02);
                Assert.InRange(s.EndPoint.Y, 0.98, 1.02);
                // Half the 2 mm width, end to end.
                Assert.InRange(s.GetStartValue(), 0.97, 1.03);
                Assert.InRange(s.GetEndValue(), 0.97, 1.03);
            }
            var xs = path.SelectMany(s => new[] { s.StartPoint.X, s.EndPoint.X }).ToList();
            Assert.InRange(xs.Min(), -0.05, 0.05);
            Assert.InRange(xs.Max(), 19.95, 20.05);
        }

        [Fact]
        public void Small_infill_of_a_wall_around_a_hole_is_one_closed_loop_midway()
        {
            // A 10 x 10 mm outline around an 8 x 8 mm hole: a 1 mm wall.
            var wall = new PolygonSet { Outline(0, 0, 10, 0, 10, 10, 0, 10), Outline(1, 1, 1, 9, 9, 9, 9, 1) };

            var path = Assert.Single(new InfillGenerator(0.4, 1.5, ContourType.VisibleSmallInfill).Fill(wall, 0)).Cast<ValuedSegment>().ToList();

            Assert.Equal(path.First().StartPoint, path.Last().EndPoint);
            foreach (var s in path)
            {
                var p = s.StartPoint;
                // Distance to the outline (0..10) and to the hole (1..9).
                var toOutline = new[] { p.X, p.Y, 10 - p.X, 10 - p.Y }.Min();
                var dx = System.Math.Max(1 - p.X, p.X - 9);
                var dy = System.Math.Max(1 - p.Y, p.Y - 9);
                var toHole = System.Math.Sqrt(System.Math.Pow(System.Math.Max(dx, 0), 2) + System.Math.Pow(System.Math.Max(dy, 0), 2));
                Assert.InRange(toOutline, 0.48, 0.6);
                Assert.InRange(toHole, 0.48, 0.6);
                Assert.InRange(s.GetStartValue(), 0.48, 0.6);
            }
            Assert.InRange(path.Sum(s => s.Length()), 35, 37);
        }

        [Fact]
        public void Thin_wall_contour_runs_along_the_middle_of_a_sliver()
        {
            var sliver = new PolygonSet { Outline(0, 0, 10, 0, 10, 0.4, 0, 0.4) };

            var path = Assert.Single(new ContourOffsetter(0.4, 0.5, ContourType.OneLineContour).OffsetPaths(sliver, sliver));

            Assert.All(path, s => Assert.Equal(ContourType.OneLineContour, s.GetTool()));
            var middle = path.OrderByDescending(s => s.Length()).First();
            Assert.InRange(middle.StartPoint.Y, 0.19, 0.21);
            Assert.InRange(middle.EndPoint.Y, 0.19, 0.21);
            Assert.InRange(path.Sum(s => s.Length()), 9.9, 10.3);
        }
    }
}
