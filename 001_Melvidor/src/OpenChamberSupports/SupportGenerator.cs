/*
 * Splits each layer into printable support islands from its outer, support, skin, infill and
 * travel extents, and tags each island as Solid, Bottom, Grid or Contour. Select clears the
 * layer's segment list and fills it in a fixed order. The grid step returns, through an out
 * parameter, the hole polygons that the contour step then cuts away, so grid must run before
 * contour. Each island keeps one polygon as its Contour and also adds it to one section's primary
 * paths, and the section used depends on the island kind.
 */
using System.Collections.Generic;
using System.Linq;
using App.SupportInfill;
using Clipping;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using PrintMaterialEstimation;
using Layering;
using PolygonSets;
using Printing.Plates;
using Melvidor.Configuration;

namespace OpenChamberSupports{
    public class SupportGenerator : SupportInfillGenerator{
        public SupportGenerator(Configuration configuration, bool dodaj) : base(configuration, dodaj){
        }

        /// <summary>
        /// Replaces any existing segments instead of appending to them. Each Create method returns
        /// a lazy Select, which AddRange runs at once.
        /// </summary>
        public override void Select(Layer data){
            data.SetSegments(new List<Island>());

            data.GetSegments().AddRange(CreateSolidIslands(data));
            data.GetSegments().AddRange(CreateBottomIslands(data));
            // The holes set is fully built before CreateGridIslands returns, so the next line sees
            // the finished value.
            data.GetSegments().AddRange(CreateGridIslands(data, out var holes));
            data.GetSegments().AddRange(CreateContourIslands(data, holes));
        }

        /// <summary>
        /// Builds contour islands from the outer extent with a margin cleared around skin,
        /// infill∩travel and grid holes. Each island uses IsVisible and stores its polygon in the
        /// InfillSection.
        /// </summary>
        private IEnumerable<Island> CreateContourIslands(Layer data, PolygonSet holes){
            var solidsupportFinal = GeometryExtensions.OffsetBy(data.GetOuterExtent(), PrintConfig.SimplifyPolygonSupport*1e7f, PrintConfig.SL_ContourOffset, false);
            
            // Settings are multiplied by 1e7 before buffering, so an SS_EatSupportBase of 0.05
            // grows the skin by 500000 units.
            var baseUnion = PolygonExtensions.Buffer(data.GetSkinExtent(), PrintConfig.SS_EatSupportBase*1e7f, PlateShape.Miter);
            
            var baseDiff = PolygonExtensions.Buffer(PolygonExtensions.Intersect(data.GetInfillExtent(), data.GetTravelExtent(), Clipper2Lib.FillRule.NonZero), PrintConfig.SS_EatSupportBase*1e7f, PlateShape.Miter);

            // The difference with the grown skin and grown infill∩travel areas removes
            // those areas from the contour. Any part of them that lies outside the contour is
            // not added.
            solidsupportFinal = PolygonExtensions.Difference(PolygonExtensions.Difference(solidsupportFinal, baseDiff, Clipper2Lib.FillRule.NonZero), baseUnion, Clipper2Lib.FillRule.NonZero);

            // Unions the grid holes with each other so that overlapping hole polygons count as one
            // region before they are buffered.
            var machzBuilder = new PathBuilder();
            machzBuilder.AddSubject(holes);
            machzBuilder.Execute(Clipper2Lib.ClipType.Union, holes, Clipper2Lib.FillRule.NonZero);
            
            // Without grid holes the buffer and difference are skipped, and the contour keeps only
            // the skin and infill cuts.
            if (holes.Any()){
                solidsupportFinal = PolygonExtensions.Difference(solidsupportFinal, PolygonExtensions.Buffer(holes, PrintConfig.SG_EatSupportBase*1e7f, PlateShape.Miter), Clipper2Lib.FillRule.NonZero);
            }
            
            return PolygonGeometry.PolygonExtensions.SplitIntoPolygons(solidsupportFinal).Select(polygon => {
                var island = new Island(PrintConfig, Island.SupportKind.Contour, IsVisible);
                island.Contour = polygon;
                island.InfillSection.GetPrimaryPaths().AddRange(polygon);
                return island;
            });
        }

        /// <summary>
        /// Builds grid islands, which are always invisible and store their polygon in the
        /// TopSection. The resulting region is also passed back as holes for CreateContourIslands.
        /// </summary>
        private IEnumerable<Island> CreateGridIslands(Layer data, out PolygonSet holes){
            var solidsupportFinal = GeometryExtensions.OffsetBy(data.GetOuterExtent(), PrintConfig.SimplifyPolygonSupport*1e7f, PrintConfig.SL_ContourOffset, false);
            
            //Base
            var solidsupportBase = data.GetSupportExtent();
            
            var basediff = PolygonExtensions.Buffer(PolygonExtensions.Intersect(data.GetInfillExtent(), data.GetTravelExtent(), Clipper2Lib.FillRule.NonZero), PrintConfig.SS_EatSupportGrid*1e7f, PlateShape.Miter);
            var baseUnion = PolygonExtensions.Buffer(data.GetSkinExtent(), PrintConfig.SS_EatSupportGrid*1e7f, PlateShape.Miter);

            // The support extent loses areas near infill∩travel and skin, using the grid margin
            // SS_EatSupportGrid rather than the contour margin.
            solidsupportBase = PolygonExtensions.Difference(PolygonExtensions.Difference(solidsupportBase, basediff, Clipper2Lib.FillRule.NonZero), baseUnion, Clipper2Lib.FillRule.NonZero);
            
            holes = new PolygonSet(0);
            
            var unionBuilder = new PathBuilder();
            var holesClaims = new PolygonSet(0);
            
            // The next two operations keep the part of the outer contour that lies more than one
            // ClipperScale but within two ClipperScale outside the trimmed base. This is a thin
            // band that hugs the base.
            unionBuilder.AddClip(PolygonExtensions.Buffer(solidsupportBase, ClipperScale, PlateShape.Miter));
            unionBuilder.AddSubject(solidsupportFinal);
            unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holesClaims, Clipper2Lib.FillRule.NonZero);
            unionBuilder.Clear();
            
            unionBuilder.AddSubject(holesClaims);
            unionBuilder.AddClip(PolygonExtensions.Buffer(solidsupportBase, ClipperScale * 2f, PlateShape.Miter));
            unionBuilder.Execute(Clipper2Lib.ClipType.Intersection, holesClaims, Clipper2Lib.FillRule.NonZero);
            unionBuilder.Clear();
            
            unionBuilder.AddSubject(holesClaims);
            // Removes from the band any part that is within two ClipperScale of the grown
            // infill∩travel or skin areas.
            unionBuilder.AddClip(PolygonExtensions.Buffer(basediff, ClipperScale * 2f, PlateShape.Miter));
            unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holesClaims, Clipper2Lib.FillRule.NonZero);
            unionBuilder.Clear();
            
            unionBuilder.AddSubject(holesClaims);
            unionBuilder.AddClip(PolygonExtensions.Buffer(baseUnion, ClipperScale * 2f, PlateShape.Miter));
            unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holesClaims, Clipper2Lib.FillRule.NonZero);

            // The branch depends on whether any of the band is left. If it is, the traced routes
            // are merged with the base. If it is not, the base alone is trimmed again.
            if (holesClaims.Any()){
                // holes is replaced by the routes traced from the band. It is no longer the empty
                // set created above.
                holes = InfillPattern.TraceRoutes(holesClaims);
                unionBuilder.Clear();
                unionBuilder.AddSubject(holes);
                unionBuilder.AddClip(basediff);
                unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holes, Clipper2Lib.FillRule.NonZero);
                unionBuilder.Clear();

                unionBuilder.AddSubject(holes);
                unionBuilder.AddClip(baseUnion);
                unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holes, Clipper2Lib.FillRule.NonZero);
                unionBuilder.Clear();

                // Adds the trimmed support base back in, so the grid covers the base and the
                // routes around it.
                unionBuilder.AddSubject(holes);
                unionBuilder.AddClip(solidsupportBase);
                unionBuilder.Execute(Clipper2Lib.ClipType.Union, holes, Clipper2Lib.FillRule.NonZero);
                unionBuilder.Clear();

                // All three clip sets go into a single intersection with the combined holes, using
                // the NonZero rule.
                unionBuilder.AddSubject(holes);
                unionBuilder.AddClip(solidsupportFinal);
                unionBuilder.AddClip(basediff);
                unionBuilder.AddClip(baseUnion);
                unionBuilder.Execute(Clipper2Lib.ClipType.Intersection, holes, Clipper2Lib.FillRule.NonZero);
            }
            else{
                unionBuilder.Clear();
                unionBuilder.AddSubject(solidsupportBase);
                // basediff was already grown by SS_EatSupportGrid, so it is grown by the same
                // amount again here. With a setting of 0.05, the total margin becomes 1000000
                // units.
                unionBuilder.AddClip(PolygonExtensions.Buffer(basediff, PrintConfig.SS_EatSupportGrid*1e7f, PlateShape.Miter));
                unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holes, Clipper2Lib.FillRule.NonZero);
                unionBuilder.Clear();
                
                unionBuilder.AddSubject(holes);
                unionBuilder.AddClip(PolygonExtensions.Buffer(baseUnion, PrintConfig.SS_EatSupportGrid*1e7f, PlateShape.Miter));
                unionBuilder.Execute(Clipper2Lib.ClipType.Difference, holes, Clipper2Lib.FillRule.NonZero);
            }
            
            return PolygonGeometry.PolygonExtensions.SplitIntoPolygons(holes).Select(polygon => {
                var island = new Island(PrintConfig, Island.SupportKind.Grid, false);
                island.Contour = polygon;
                island.TopSection.GetPrimaryPaths().AddRange(polygon);
                return island;
            });
        }

        /// <summary>
        /// Creates visible solid islands from two disjoint sources: the infill extent, and the
        /// travel extent minus infill. Both store their polygon in the BottomSection.
        /// </summary>
        private IEnumerable<Island> CreateSolidIslands(Layer data){
            var solidUnion2 = PolygonExtensions.Difference(data.GetTravelExtent(), data.GetInfillExtent(), Clipper2Lib.FillRule.NonZero);
            return PolygonGeometry.PolygonExtensions.SplitIntoPolygons(data.GetInfillExtent()).Select(polygon => {
                        var island = new Island(PrintConfig, Island.SupportKind.Solid, true);
                        island.Contour = polygon;
                        island.BottomSection.GetPrimaryPaths().AddRange(polygon);
                        return island;
                    })
                    .Concat(PolygonGeometry.PolygonExtensions.SplitIntoPolygons(solidUnion2).Select(polygon => {
                        var island = new Island(PrintConfig, Island.SupportKind.Solid, true);
                        island.Contour = polygon;
                        island.BottomSection.GetPrimaryPaths().AddRange(polygon);
                        // Only the travel-minus-infill islands mark their bottom section as outer,
                        // which is how the two solid groups differ.
                        island.BottomSection.SetIsOuter(true);
                        return island;
                    }));
        }

        private IEnumerable<Island> CreateBottomIslands(Layer data){
            // A layer without skin yields no bottom islands. Otherwise SplitIntoPolygons would receive
            // null.
            if (data.GetSkinExtent() == null){
                return new List<Island>();
            }

            // Each skin polygon becomes a visible Bottom island whose polygon is stored in the
            // WallSection.
            return PolygonGeometry.PolygonExtensions.SplitIntoPolygons(data.GetSkinExtent()).Select(polygon => {
                var island = new Island(PrintConfig, Island.SupportKind.Bottom, true);
                island.Contour = polygon;
                island.WallSection.GetPrimaryPaths().AddRange(polygon);
                return island;
            });
        }
    }
}
