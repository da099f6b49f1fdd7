/*
 * Builds one layer's support islands from its outer, support, infill, travel and skin extents.
 * Select offsets the outer extent and stores it back before either helper reads it.
 * CreateBoundaryParts then makes the grid islands and hands its final grid polygons to
 * CreateGridBoundariesParts, which cuts them out of the base islands.
 */
using Clipping;
using PolygonSets;
using App.SupportInfill;
using Geometry;
using Geometry.OffsetExtensions;
using Geometry.Polygons;
using Layering;
using PolygonGeometry;
using Printing.Plates;
using PrintMaterialEstimation;
using Configuration = Melvidor.Configuration.Configuration;
using System.Collections.Generic;
using System.Linq;
using System;
using SupportKind = PrintMaterialEstimation.Island.SupportKind;

namespace Support.Generation
{
    public class SupportGenerationPass : SupportInfillGenerator
    {
        /// <summary>
        /// Used as the visibility flag of every base island; grid islands are always created with
        /// false.
        /// </summary>
        public override bool IsVisible => true;

        public SupportGenerationPass(Configuration configuration, bool option)
            : base(configuration, option)
        {
        }

        /// <summary>
        /// Replaces the layer's segment list, so islands from any earlier run on this layer are
        /// dropped; grid islands are added before base islands.
        /// </summary>
        public override void Select(Layer layer)
        {
            layer.SetSegments(new List<Island>());

            PolygonSet linesBoundary = layer.GetOuterExtent();
            // A missing outer extent stays null and is stored back as null; the simplify setting
            // is scaled by the same factor as the other distances here.
            linesBoundary = linesBoundary?.OffsetBy(PrintConfig.SimplifyPolygonSupport * 10000000, PrintConfig.SL_ContourOffset, false);
            layer.SetOuterExtent(linesBoundary);

            PolygonSet supportGridPolygons;
            // The out value is the grid region after eating and clipping, and it must exist before
            // the next call, which consumes it.
            IEnumerable<Island> parts = CreateBoundaryParts(
                layer,
                out supportGridPolygons);
            layer.GetSegments().AddRange(parts);

            IEnumerable<Island> gridBoundaryParts = CreateGridBoundariesParts(
                layer,
                supportGridPolygons);
            layer.GetSegments().AddRange(gridBoundaryParts);
        }

        private IEnumerable<Island> CreateBoundaryParts(
            Layer layer,
            out PolygonSet supportGridPolygons)
        {
            PolygonSet boundaryPolygons = layer.GetOuterExtent();
            // The interface area is where the infill and travel extents overlap; only this overlap
            // is grown below.
            PolygonSet interfacePolygons = layer.GetInfillExtent().Intersect(layer.GetTravelExtent(), Clipper2Lib.FillRule.NonZero);
            PolygonSet gridPolygons = layer.GetSupportExtent();
            PolygonSet bottomPolygons = layer.GetSkinExtent();
            // Null when there is no interface area, so the clip added from it later is null as
            // well.
            PolygonSet supportGridBoundsEaten = interfacePolygons?.Buffer(
                PrintConfig.SS_EatSupportGrid * 10000000,
                PlateShape.Square);
            // Takes the symmetric difference of the outer extent with slightly grown grid and
            // interface areas, then adds back the grid grown by twice the clipper scale; the
            // infill pattern is traced over this area.
            PolygonSet allBoundary = boundaryPolygons
                .SymmetricDifferenceAll(new PolygonSet[]
                {
                    gridPolygons.Buffer(ClipperScale, PlateShape.Square),
                    interfacePolygons.Buffer(ClipperScale * 2f, PlateShape.Square)
                })
                .Union(gridPolygons.Buffer(ClipperScale * 2f, PlateShape.Square), Clipper2Lib.FillRule.NonZero);

            supportGridPolygons = gridPolygons;
            if (allBoundary.Any())
            {
                supportGridPolygons = InfillPattern.TraceRoutes(allBoundary);
                // Traced routes are kept only inside the support extent, then merged with the
                // outer extent.
                supportGridPolygons = supportGridPolygons
                    .Intersect(gridPolygons, Clipper2Lib.FillRule.NonZero)
                    .Union(boundaryPolygons, Clipper2Lib.FillRule.NonZero);
                supportGridPolygons = supportGridPolygons.SplitIntoPolygons()
                    .Where(p => p.Union(gridPolygons, Clipper2Lib.FillRule.NonZero).Any())
                    .SelectMany(p => p)
                    .ToPaths();
            }
            PathBuilder pathBuilder = new PathBuilder();
            pathBuilder.AddSubject(supportGridPolygons);
            pathBuilder.AddClip(supportGridBoundsEaten);
            if (bottomPolygons != null)
                pathBuilder.AddClip(bottomPolygons.Buffer(PrintConfig.SS_EatSupportGrid * 10000000, PlateShape.Square));
            // Takes the Xor of the grid with the grown interface area and, when present, the grown
            // skin area, writing the result back into supportGridPolygons.
            pathBuilder.Execute(Clipper2Lib.ClipType.Xor, supportGridPolygons, Clipper2Lib.FillRule.NonZero);
            // Merging the outer extent back in means the grid islands also cover the layer
            // boundary.
            supportGridPolygons = supportGridPolygons.Union(boundaryPolygons, Clipper2Lib.FillRule.NonZero);
            return supportGridPolygons.SplitIntoPolygons().Select(polygons =>
            {
                // Each grid island carries its outline only in its top section.
                Island gridData = new Island(PrintConfig, SupportKind.Grid, false);
                gridData.Contour = polygons;
                gridData.TopSection.SetPrimaryPaths(polygons);
                return gridData;
            });
        }

        private IEnumerable<Island> CreateGridBoundariesParts(
            Layer layer,
            PolygonSet newGridPolygons)
        {
            PolygonSet boundaryPolygons = layer.GetOuterExtent();

            PolygonSet interfacePolygons;
            PolygonSet supportInterfaceOffsetedToBase;
            PolygonSet supportBottomOffsetedToBase;
            PolygonSet bottomPolygons;

            interfacePolygons = layer.GetInfillExtent();
            bottomPolygons = layer.GetSkinExtent();
            // This is the travel area outside the infill extent; its pieces become the second
            // group of returned islands.
            PolygonSet gridAllBoundary = layer.GetTravelExtent().Difference(interfacePolygons, Clipper2Lib.FillRule.NonZero);
            float simplifyDistance = PrintConfig.SimplifyPolygonModel * 10000000;
            // Both grown areas use the base eat distance rather than the grid one used in
            // CreateBoundaryParts; each is null when its source extent is null.
            supportInterfaceOffsetedToBase = interfacePolygons
                ?.Intersect(gridAllBoundary, Clipper2Lib.FillRule.NonZero)
                .Buffer(
                    PrintConfig.SS_EatSupportBase * 10000000,
                    PlateShape.Square);
            supportBottomOffsetedToBase = bottomPolygons?.Buffer(
                   PrintConfig.SS_EatSupportBase * 10000000,
                   PlateShape.Square);
            IEnumerable<Island> boundaryBoundsPolygonsParts = boundaryPolygons.SplitIntoPolygons().Select(polygons =>
            {
                PathBuilder pathBuilder = new PathBuilder();
                pathBuilder.AddSubject(polygons);
                if (supportBottomOffsetedToBase != null)
                    pathBuilder.AddClip(supportBottomOffsetedToBase);
                pathBuilder.AddClip(supportInterfaceOffsetedToBase);
                pathBuilder.AddClip(newGridPolygons);
                PolygonSet infillPolygons = new PolygonSet(0);
                // Wall paths are the Xor of this outer piece with the grown skin, the grown
                // interface and the grid from CreateBoundaryParts, written into a fresh empty set
                // for each piece.
                pathBuilder.Execute(Clipper2Lib.ClipType.Xor, infillPolygons, Clipper2Lib.FillRule.NonZero);

                // Infill paths are this piece merged with the skin, minus the infill extent, or
                // null when the layer has no skin.
                PolygonSet bottomSlicePolygons = (bottomPolygons is null) ? null : polygons.Union(bottomPolygons, Clipper2Lib.FillRule.NonZero).Difference(interfacePolygons, Clipper2Lib.FillRule.NonZero);
                PolygonSet interfaceSlicePolygons = polygons.Union(interfacePolygons, Clipper2Lib.FillRule.NonZero);
                Island infillData = new Island(PrintConfig, SupportKind.Base, IsVisible);
                infillData.Contour = polygons;
                infillData.WallSection.SetPrimaryPaths(infillPolygons.Smooth(simplifyDistance));
                infillData.InfillSection.SetPrimaryPaths(bottomSlicePolygons);
                infillData.BottomSection.SetPrimaryPaths(interfaceSlicePolygons);
                return infillData;
            });

            IEnumerable<Island> interfacePolygonsParts = gridAllBoundary.SplitIntoPolygons().Select(polygons =>
            {
                Island infillData = new Island(PrintConfig, SupportKind.Base, IsVisible);
                infillData.Contour = polygons;
                infillData.BottomSection.SetPrimaryPaths(polygons);
                // These islands reuse their boundary as the polish layer with SetIsOuter(true), unlike
                // the base islands above.
                infillData.BottomSection.SetIsOuter(true);
                return infillData;
            });

            // Base islands from the outer extent come first, followed by those from the
            // travel-minus-infill area.
            return boundaryBoundsPolygonsParts.Concat(interfacePolygonsParts);
        }
    }
}
