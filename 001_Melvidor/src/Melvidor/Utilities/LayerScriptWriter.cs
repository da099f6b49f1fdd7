/*
 * Writes a plain-text print script: for each layer it emits one movement-and-timing line from a
 * template, then one or two image lines chosen by the image block kind, and it ends with a
 * movement line above the top layer. A single counter numbers every written line in order. Images
 * and layers are paired by index, so layers must hold at least as many entries as images and must
 * not be empty. Disposing the StreamWriter also closes the given stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GCodeResources;
using Melvidor.Configuration;

namespace Melvidor.Utilities
{
    public static class LayerScriptWriter
    {
        public static void WriteLayerScript(Stream stream, List<ImageBlock> images, Layer[] layers, ResinConfiguration resinConfiguration)
        {
            using (var writer = new StreamWriter(stream))
            {
                int lineNumber = 0;
                // When the layers have more than one distinct thickness, each layer's own
                // ExposureTime replaces the uniform LayerDisplayTime below.
                bool variableThickness = layers.Select(x => x.LayerThickness).Distinct().Count() > 1;
                int supportTime = resinConfiguration.EnableAdditionalSupportDisplayTime ? resinConfiguration.AdditionalSupportDisplayTime : 0;
                // Intensity is scaled by ten and then rounded, e.g. 7.26 becomes 72.6 and then 73.
                int intensity = (int)Math.Round((double)(resinConfiguration.LightIntensity * 10f));

                for (int i = 0; i < images.Count; i++)
                {
                    var image = images[i];
                    var layer = layers[i];
                    int displayTime = variableThickness ? layer.ExposureTime : resinConfiguration.LayerDisplayTime;
                    // The first NumberOfFirstLayers layers use the slower of the two rates, e.g. a
                    // first rate of 300 and a normal rate of 100 gives 100. The retract rate below
                    // follows the same rule.
                    double liftFeedRate = i < resinConfiguration.NumberOfFirstLayers
                        ? Math.Min(resinConfiguration.FirstZLiftFeedRate, resinConfiguration.ZLiftFeedRate)
                        : resinConfiguration.ZLiftFeedRate;
                    double retractRate = i < resinConfiguration.NumberOfFirstLayers
                        ? Math.Min(resinConfiguration.FirstZLiftRetractRate, resinConfiguration.ZLiftRetractRate)
                        : resinConfiguration.ZLiftRetractRate;
                    double extraLift = 0d;
                    double extraFastLift = 0d;
                    // Layers at or above the coverage threshold lift further in proportion to
                    // coverage: LiftDistance 5 with coverage 0.4 adds 2, giving 7. The fast lift
                    // extra is also added to the fast retract distance.
                    if (layer.PlatformCoverage >= resinConfiguration.PlatformCoverageThreshold)
                    {
                        extraLift = resinConfiguration.LiftDistance * layer.PlatformCoverage;
                        extraFastLift = resinConfiguration.FastLiftDistance * layer.PlatformCoverage;
                    }

                    writer.WriteLine(GCodeTemplates.Get(91550), lineNumber++, layer.Z, layer.LayerThickness,
                        resinConfiguration.LiftDistance + extraLift, liftFeedRate,
                        resinConfiguration.FastLiftDistance + extraFastLift, resinConfiguration.FastZLiftFeedRate,
                        resinConfiguration.FastLiftRetractDistance + extraFastLift, resinConfiguration.FastZLiftRetractRate,
                        retractRate, resinConfiguration.LayerBlankingTime,
                        resinConfiguration.DelayAfterMoveDown, resinConfiguration.DelayMoveCompensation);

                    // Continuous blocks add a second line for the support image with the support
                    // time. Mask blocks show one image for the sum of both times. Any other kind
                    // writes no image line.
                    switch (image.GetKind())
                    {
                        case ImageBlockKind.Tiles:
                            writer.WriteLine(GCodeTemplates.Get(91748), lineNumber++, image.GetImageName(), displayTime, intensity, GCodeTemplates.Get(91800));
                            break;
                        case ImageBlockKind.Continuous:
                            writer.WriteLine(GCodeTemplates.Get(91748), lineNumber++, image.GetImageName(), displayTime, intensity, GCodeTemplates.Get(91800));
                            // The cast relies on Continuous blocks being ImageBlockV2 instances.
                            writer.WriteLine(GCodeTemplates.Get(91748), lineNumber++, ((ImageBlockV2)image).GetSupportImageName(), supportTime, intensity, GCodeTemplates.Get(91814));
                            break;
                        case ImageBlockKind.Mask:
                            writer.WriteLine(GCodeTemplates.Get(91748), lineNumber++, image.GetImageName(), displayTime + supportTime, intensity, GCodeTemplates.Get(91834));
                            break;
                    }
                }

                // The closing move goes to the top of the last layer, using the base rates and no
                // coverage extra. Last throws if layers is empty.
                var lastLayer = layers.Last();
                writer.WriteLine(GCodeTemplates.Get(91550), lineNumber++, lastLayer.Z + lastLayer.LayerThickness, lastLayer.LayerThickness,
                    resinConfiguration.LiftDistance, resinConfiguration.ZLiftFeedRate,
                    resinConfiguration.FastLiftDistance, resinConfiguration.FastZLiftFeedRate,
                    resinConfiguration.FastLiftRetractDistance, resinConfiguration.FastZLiftRetractRate,
                    resinConfiguration.ZLiftRetractRate, resinConfiguration.LayerBlankingTime,
                    resinConfiguration.DelayAfterMoveDown, resinConfiguration.DelayMoveCompensation);
            }
        }
    }
}
