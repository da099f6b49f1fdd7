/*
 * Tests slicing steps at several levels: cutting a mesh into a layer outline, walking a perimeter
 * and taking convex hulls of integer points, joining outer contours to infill paths during seam
 * planning, the seam of an inner contour with nothing near it, copy offsets for a printer with a
 * mirrored Y direction, and merging raft areas for duplicated copies. Each test builds its own
 * fixtures from the private helpers and shares no state with the others. Where a constructor needs
 * more than the test provides, the object is made without running its constructor, or its private
 * fields are set by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using Meshing;
using Melvidor.Data;
using PolygonSlicing;
using Xunit;

namespace Melvidor.Tests.Slicing
{
    public class LayerSlicingTests
    {
        // A 10 mm cube standing on the platform, twelve outward-facing triangles.
        private static MeshTopology Cube()
        {
            // Corners 0 to 3 are the bottom at z = 0, running counterclockwise from the origin;
            // corners 4 to 7 sit directly above them at z = 10.
            var v = new List<Point3>
            {
                new Point3(0, 0, 0), new Point3(10, 0, 0), new Point3(10, 10, 0), new Point3(0, 10, 0),
                new Point3(0, 0, 10), new Point3(10, 0, 10), new Point3(10, 10, 10), new Point3(0, 10, 10),
            };
            // Index triples into the corner list, two per face. Seen from above, the bottom pair
            // (0, 2, 1) and (0, 3, 2) run clockwise, so their normals point down and out of the
            // cube, while the top pair runs counterclockwise.
            int[][] f =
            {
                new[] { 0, 2, 1 }, new[] { 0, 3, 2 }, new[] { 4, 5, 6 }, new[] { 4, 6, 7 },
                new[] { 0, 1, 5 }, new[] { 0, 5, 4 }, new[] { 1, 2, 6 }, new[] { 1, 6, 5 },
                new[] { 2, 3, 7 }, new[] { 2, 7, 6 }, new[] { 3, 0, 4 }, new[] { 3, 4, 7 },
            };
            // Each triple becomes a TriangleIndices that points into the same corner list.
            return new MeshTopology(v, f.Select(t => new TriangleIndices(t[0], t[1], t[2])).ToList());
        }

        [Fact]
        public void A_layer_through_the_cube_is_one_closed_square_inside_its_outline()
        {
            var slicer = new LayerSlicer(Cube(), new Melvidor.Configuration.Configuration());

            // 5.1 mm lies strictly between the bottom and top faces, so the plane crosses only the
            // side walls; 25 is passed through as the layer index and checked next.
            var layer = slicer.SliceLayer(5.1f, 25);

            Assert.Equal(25, layer.LayerIndex);
            var outline = Assert.Single(layer.Outline);
            // At least four points, one per corner; more are allowed where the cut adds points
            // along a side.
            Assert.True(outline.Count >= 4);
            // Grid units are 1e7 per millimetre: every corner lies on the cube's 10 mm outline.
            Assert.All(outline, p => Assert.InRange(p.X, -1e5, 1e8 + 1e5));
            // The 1e5 tolerance is 0.01 mm either side of the 0 to 10 mm range.
            Assert.All(outline, p => Assert.InRange(p.Y, -1e5, 1e8 + 1e5));
            // 10 mm × 10 mm = 100 mm², and 100 × (1e7)² = 1e16 square grid units; the band is ±1
            // %. Abs makes the check independent of winding direction.
            Assert.InRange(System.Math.Abs(PolygonGeometry.PolygonExtensions.Area(layer.Outline)), 0.99e16, 1.01e16);
        }

        [Fact]
        public void A_layer_above_the_cube_is_empty()
        {
            var slicer = new LayerSlicer(Cube(), new Melvidor.Configuration.Configuration());

            // 10.5 mm is above the top face at 10 mm, so no triangle is crossed.
            Assert.Empty(slicer.SliceLayer(10.5f, 52).Outline);
        }

        [Fact]
        public void A_seam_moved_past_one_lap_lands_on_the_right_edge()
        {
            // Corners (0,0), (10,0), (10,10), (0,10): 55 − 40 = 15, the first edge uses 10, and
            // the remaining 5 runs up from (10,0) to (10,5).
            var square = Square(0, 10);

            // 55 along a perimeter of 40 is 5 along the second edge.
            Assert.Equal(new LongGeometry.LongPair(10, 5), ListComparison.ListComparers.PointAlongPerimeter(square, square[0], 55));
        }

        [Fact]
        public void The_hull_of_one_repeated_point_is_that_point()
        {
            var point = new LongGeometry.LongPair(3, 4);

            // Both hull implementations must collapse the duplicate input into a single point.
            Assert.Equal(new[] { point }, ListComparison.ListComparers.ConvexHull(new List<LongGeometry.LongPair> { point, point }));
            Assert.Equal(new[] { point }, PolygonGeometry.PolygonExtensions.ConvexHull(new PolygonPaths.Polygon2 { point, point }));
        }

        /// <summary>
        /// Counterclockwise square of side size, starting at its corner (x, 0).
        /// </summary>
        private static PolygonPaths.Polygon2 Square(long x, long size) => new PolygonPaths.Polygon2
        {
            new LongGeometry.LongPair(x, 0), new LongGeometry.LongPair(x + size, 0), new LongGeometry.LongPair(x + size, size), new LongGeometry.LongPair(x, size),
        };

        [Fact]
        public void Each_contour_joined_to_infill_marks_the_infill_path_it_joined()
        {
            // Contours are printed from the outside, with seam type 0.
            var config = new Melvidor.Configuration.Configuration { SL_PrintContoursFromOutside = true, SeamType = 0 };
            // Two 10 mm squares (1e8 grid units) whose left edges are 30 mm apart, so neither
            // contour reaches the other.
            var layer = new Slicer.Toolpath.SliceLayer(config, new PolygonSets.PolygonSet(0) { Square(0, 100000000), Square(300000000, 100000000) }, false);
            // Precondition: each square has become its own outer contour.
            Assert.Equal(2, layer.GetOuterContours().Count);
            // Wraps one segment with both values 0 as an infill path.
            Slicer.Toolpath.SliceLayer.InfillPaths.InfillSegment Path(Point3 start, Point3 end) => new(new List<ValuedSegment> { new ValuedSegment(start, end, 0, 0) });
            Point3 Corner(int contour) => new Point3(layer.GetOuterContours()[contour].GetKind()[0], 1e7, 0);
            // A far path first, then one ending at each contour's corner.
            var paths = new List<Slicer.Toolpath.SliceLayer.InfillPaths.InfillSegment>
            {
                Path(new Point3(100, 100, 0), new Point3(110, 100, 0)),
                Path(new Point3(-50, -50, 0), Corner(0)),
                Path(new Point3(-60, -60, 0), Corner(1)),
            };
            // The assertion reads Visited from the objects in this list.
            layer.GetInfillPaths().SetInfillSegments(paths);

            new SeamPlanning.SeamPointPlanner(config, true).BuildPaths(layer);

            // In list order: the far path stays unmarked, and each path ending at a contour's
            // corner is marked.
            Assert.Equal(new[] { false, true, true }, paths.Select(p => p.Visited));
        }

        [Fact]
        public void An_inner_contour_with_no_anchor_in_reach_keeps_its_start_as_seam()
        {
            var layer = new Slicer.Toolpath.SliceLayer(new Melvidor.Configuration.Configuration());
            var inner = new Printing.Contours.PrintObject();
            // A square of side 1e8 starting at (3e8, 0), registered as model contour edges and as
            // the only member of its own inner group.
            inner.SetKind(Square(300000000, 100000000));
            layer.AddContourEdges(new List<Printing.Contours.PrintObject> { inner }, Printing.Enums.ContourType.ModelContour);
            layer.GetInnerGroups().Add(new List<Printing.Contours.PrintObject> { inner });

            LayerPaths.LayerPathBase.AddSeamPoints(layer, 1.0);

            // The seam stays on the square's first point, (3e8, 0).
            Assert.Equal(new LongGeometry.LongPair(300000000, 0), inner.GetAnchor());
            // One part per side of the square.
            Assert.Equal(4, inner.GetParts().Count);
        }

        private class MirroredYPrinter : App.M200Plus.M200PlusPrinter
        {
            /// <summary>
            /// Top is the only negative value; the test expects it to flip the Y direction.
            /// </summary>
            public override PrintLayout.PrintDimensions PrinterKind() => new PrintLayout.PrintDimensions { Left = 1000, Top = -1000, Right = 1000, Margin = 1000 };
        }

        [Fact]
        public void Copy_offsets_take_the_Y_direction_factor_in_Y()
        {
            // Bounds from (10, 20, 0) to (30, 50, 5).
            var grid = new FootprintBounds.BoundingBox(new Point3(10, 20, 0), new Point3(30, 50, 5));
            // Only the header's printing profile is read here.
            var file = (Validation.Models.PrintFile)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(Validation.Models.PrintFile));
            // The header is the only field set on the uninitialized file.
            file.Header = new SliceData.DocumentHeader();
#pragma warning disable CS0618
            var plain = new LayerSlicing.LayerSlicer(new App.M200Plus.M200PlusPrinter(), file, grid).CalculateVectors(5, 4, out _);
            var mirrored = new LayerSlicing.LayerSlicer(new MirroredYPrinter(), file, grid).CalculateVectors(5, 4, out _);
#pragma warning restore CS0618

            Assert.Equal(plain.Select(p => p.X), mirrored.Select(p => p.X));
            // X is unchanged, while every Y comes out negated under the mirrored printer.
            Assert.Equal(plain.Select(p => -p.Y), mirrored.Select(p => p.Y));
        }

        /// <summary>
        /// Exposes the protected CreateRaftBase with planned layers and copy positions injected.
        /// </summary>
        private class Duplicator : FdmDuplication.LayerGenerator
        {
            public Duplicator(List<Printing.Retraction.RetractionPlanner> layers, List<Point3> copies)
            {
                printerContext = new PrintProjects.PrintProject(null) { Printer = new App.M200Plus.M200PlusPrinter() };
                var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // The private fields are set by reflection because the base type offers no way in
                // here.
                typeof(FdmDuplication.LayerGenerator).GetField("plannedLayers", flags).SetValue(this, layers);
                typeof(FdmDuplication.LayerGenerator).GetField("copyPositions", flags).SetValue(this, copies);
            }

            public PolygonSets.PolygonSet RaftBase() => CreateRaftBase();
        }

        // A first layer of moves along X from the origin; printer units are 1000 a millimetre.
        private static PolygonSets.PolygonSet RaftBase(List<Point3> copies, params BinaryPacking.IBinaryPacked[] firstLayer)
        {
            // Layer 0 is built from the given commands with the print head starting at the origin.
            var layer = new Printing.Retraction.RetractionPlanner(new Messages.Index.IndexMessage(0), firstLayer.ToList(), new Printing.Retraction.RetractionPlanner.PrintState(), new Point3(0, 0, 0), false);
            return new Duplicator(new List<Printing.Retraction.RetractionPlanner> { layer }, copies).RaftBase();
        }

        /// <summary>
        /// A model-contour move to (x, 0) in printer units; 10000 is 10 mm.
        /// </summary>
        private static Messaging.Optional.OptionalFieldsMessage MoveTo(int x) => new(Printing.Enums.ContourType.ModelContour, x, 0);

        [Fact]
        public void Overlapping_copies_share_one_raft_area()
        {
            // Copies 5 mm apart of a 10 mm line overlap along X, so their raft areas merge into
            // one.
            Assert.Single(RaftBase(new List<Point3> { new Point3(0, 0, 0), new Point3(5000, 0, 0) }, MoveTo(10000)));
        }

        /// <summary>
        /// The line runs from 0 to 10 mm and then on to 20 mm, so the two blocks meet at the 10 mm
        /// point.
        /// </summary>
        [Fact]
        public void Overlapping_print_blocks_of_the_first_layer_share_one_raft_area()
        {
            // An extruder change splits a 20 mm line into two print blocks, whose widened ends overlap.
            Assert.Single(RaftBase(new List<Point3> { new Point3(0, 0, 0) }, MoveTo(10000), new ByteEnumMessages.ByteEnumMessage(3), new ByteEnumMessages.ByteEnumMessage(103), MoveTo(20000)));
        }
    }
}
