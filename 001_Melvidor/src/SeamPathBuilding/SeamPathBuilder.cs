/*
 * Builds seam sets and applies seams for one sliced layer. BuildSeamSet picks a generator. A
 * spiral shell with a single region uses a SeamPointPlanner; otherwise the factory builds one from
 * the configured seam type, optionally with an overhang polygon taken from the next layer. The
 * generator is seeded with the given deposition points, and the points its paths produce are
 * gathered into a set. ApplySeams instead seeds a support generator, finds a seam point for each
 * island against outlines grown from the layer's contours, and stores the polygon-to-point map on
 * the layer.
 */
using PrintMaterialEstimation;
using PolygonPaths;
using PathFactories;
using LayerPaths;
using LongGeometry;
using FillRule = Clipper2Lib.FillRule;
using PrintInfill;
using SeamPlanning;
using Melvidor.Configuration;
using System.Collections.Generic;
using System.Linq;
using Printing.Plates;
using SupportSeams;
using Geometry.OffsetExtensions;
using Melvidor.Data;
using Layering;

namespace SeamPathBuilding
{
    public static class SeamPathBuilder
    {
        public static HashSet<LongPair> BuildSeamSet(InfillGenerator sliceModelLayer, InfillGenerator nextSliceModelLayer, HashSet<LongPair> deposition, bool isPrinter, Melvidor.Configuration.Configuration configuration)
        {
            LayerPathBase seamGenerator;

            HashSet<LongPair> retDeposition = new HashSet<LongPair>();

            if (configuration.SHELL_SPIRAL && sliceModelLayer.GetRegions().Count == 1)
            {
                seamGenerator = new SeamPointPlanner(configuration, isPrinter);
            }
            else
            {
                PolygonSets.PolygonSet overhanging = null;
                // The overhang polygon is built only when overhang avoidance is on and a next
                // layer exists; otherwise it stays null.
                if (configuration.AvoidOverhangs && nextSliceModelLayer != null)
                {
                    var res2 = sliceModelLayer.UnionAllRegionPaths();
                    var res = nextSliceModelLayer.UnionAllRegionPaths();
                    // The next layer's union is grown by SeamAvoidOverhangsShift scaled by 1e7 and
                    // subtracted from this layer's union. The remainder is then grown by 1e6, all
                    // with miter joins, and forms the region the generator is told to avoid.
                    overhanging = Geometry.Polygons.PolygonExtensions.Buffer(Geometry.Polygons.PolygonExtensions.Difference(res2, Geometry.Polygons.PolygonExtensions.Buffer(res, configuration.SeamAvoidOverhangsShift * 1e7f, PlateShape.Miter), FillRule.NonZero), 1e6, PlateShape.Miter);
                }

                seamGenerator = LayerPathFactory.CreatePath(configuration.SeamType, configuration, isPrinter, overhanging, configuration.AvoidOverhangs, new Point3(configuration.SeamPointX, configuration.SeamPointY, 0));
            }

            // The deposition points must be set before BuildPaths runs so that the generator can
            // prefer them.
            seamGenerator.SetSeamPoints(deposition.Select(p => new Point3(p, 1e7, 0)).ToList());

            // Collecting into a HashSet merges points produced by more than one region.
            foreach (var p in sliceModelLayer.GetRegions().SelectMany(seamGenerator.BuildPaths)) 
                retDeposition.Add(p);
            return retDeposition;
        }

        public static void ApplySeams(Layer slice, InfillGenerator sliceModelLayer, HashSet<LongPair> deposition, bool isPrinter, Melvidor.Configuration.Configuration configuration)
        {
            SupportLayerPath seamGenerator = new SupportLayerPath(configuration, isPrinter);
            seamGenerator.SetSeamPoints(deposition.Select(p => new Point3(p, 1e7, 0)).ToList());

            List<Island> ef = new List<Island>(slice.GetSegments());
            // The contour paths of every region are offset by 500000 to form the outlines that
            // FindSupportPoints checks against.
            var outlines = GeometryExtensions.OffsetBy(PolygonGeometry.PolygonExtensions.ToPaths(sliceModelLayer.GetRegions().SelectMany(p => p.EnumerateContourPaths())), 500000, 500000, false);

            List<KeyValuePair<Polygon2, LongPair>> dcsOrig = new List<KeyValuePair<Polygon2, LongPair>>();
            foreach (var e in ef)
            {
                dcsOrig.AddRange(seamGenerator.FindSupportPoints(e, outlines));                
            }

            // ToDictionary throws if two pairs share the same Polygon2 key.
            slice.SetSettingsByKind(dcsOrig.ToDictionary(l => l.Key, l => l.Value));
        }
    }
}
