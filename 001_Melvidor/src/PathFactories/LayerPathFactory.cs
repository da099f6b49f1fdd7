/*
 * Maps an integer seam type to a LayerPathBase subclass, passing the configuration and outer flag
 * on to each. Types 0, 3 and 4, and any unrecognised value, also receive the polygon set and flag.
 * The fixed-start planner is the only one given startPoint.
 */
using LayerPaths;
using ZigZagSeams;
using SeamPlanning;
using Melvidor.Configuration;
using Melvidor.Data;

namespace PathFactories {
    public static class LayerPathFactory {
        /// <summary>
        /// startPoint defaults to null and is read only by the fixed-start case.
        /// </summary>
        public static LayerPathBase CreatePath(int seamType,
                                               Configuration configuration,
                                               bool isOuter,
                                               PolygonSets.PolygonSet polygons,
                                               bool flag,
                                               Point3 startPoint = null) {
            switch (seamType) {
                case 0:
                    return new ZigZagSeamPlanner(configuration,
                                                 isOuter,
                                                 polygons,
                                                 flag);
                case 1:
                    return new RandomSeams.RandomSeamGenerator(configuration,
                                                               isOuter);
                // This case label is a named constant, not a literal, so it must differ from 0, 1,
                // 3 and 4, because duplicate case labels are a C# error.
                case App.M200PlusSettings.SeamPositionMode.Aligned:
                    return new FixedStartSeams.FixedStartSeamGenerator(startPoint,
                                                                       configuration,
                                                                       isOuter);
                case 3:
                    return new AscendingSeams.AscendingAnglePlanner(configuration,
                                                                    isOuter,
                                                                    polygons,
                                                                    flag);
                case 4:
                    return new AnglePlanning.AnglePlanner(configuration,
                                                          isOuter,
                                                          polygons,
                                                          flag);
                // Unrecognised values fall back to the same zigzag planner as type 0, so an
                // out-of-range setting still yields a planner here.
                default:
                    return new ZigZagSeamPlanner(configuration,
                                                 isOuter,
                                                 polygons,
                                                 flag);
            }
        }
    }
}
