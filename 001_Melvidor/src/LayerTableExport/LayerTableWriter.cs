/*
 * Turns rendered layer operations and their matching layer records into a text table using format
 * strings from the string table. Each layer gets one motion row, then one or two image rows chosen
 * by the operation's kind, and one closing motion row follows at the last layer's height plus its
 * thickness. A single running index numbers every row in output order. The layers array must be at
 * least as long as the operations list, and an empty array makes the final Last call throw.
 */
using LayerSerialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Operations;

namespace LayerTableExport {
    public static class LayerTableWriter {
        public static void WriteLayerTable(Stream stream, List<Operation> operations, LayerRecord[] layers, Melvidor.Configuration.ResinConfiguration configuration) {
            using (StreamWriter xWriter = new StreamWriter(stream)) {
                Int32 xIndex = 0;
                // Per-layer timing from Revision is used only when the layers have more than one
                // distinct thickness. A single shared thickness falls back to the configured layer
                // display time.
                Boolean xSeparateExposureTimes = layers.Select(x => x.LayerThickness).Distinct().Count() > 1;
                Int32 xAdditionalSupportDisplayTime = configuration.EnableAdditionalSupportDisplayTime ? configuration.AdditionalSupportDisplayTime : 0;
                // Intensity is scaled by ten and rounded, so 12.34 becomes 123.4 and is written as
                // 123.
                Int32 xIntensity = (Int32)Math.Round(configuration.LightIntensity * 10f);
                for (Int32 i = 0; i < operations.Count; ++i) {
                    Operation xImage = operations[i];
                    LayerRecord xParameters = layers[i];
                    Int32 xLayerDisplayTime = xSeparateExposureTimes ? xParameters.Revision : configuration.LayerDisplayTime;
                    // Within the first NumberOfFirstLayers layers, the rate is the lower of the
                    // first-layer rate and the normal rate, so it never exceeds the normal rate.
                    // The retract rate on the next line follows the same rule.
                    Double xZLiftFeedRate = i < configuration.NumberOfFirstLayers ? Math.Min(configuration.FirstZLiftFeedRate, configuration.ZLiftFeedRate) : configuration.ZLiftFeedRate;
                    Double xZLiftRetractRate = i < configuration.NumberOfFirstLayers ? Math.Min(configuration.FirstZLiftRetractRate, configuration.ZLiftRetractRate) : configuration.ZLiftRetractRate;
                    Double xAdditionalLiftDistance = 0.0;
                    Double xAdditionalFastLiftDistance = 0.0;
                    // Layers whose coverage reaches the threshold lift further in proportion to
                    // coverage: with LiftDistance 5 and Coverage 0.4, the extra is 2 and the lift
                    // becomes 7. The extra fast distance is added to both the fast lift distance
                    // and the fast retract distance.
                    if (xParameters.Coverage >= configuration.PlatformCoverageThreshold) {
                        xAdditionalLiftDistance = configuration.LiftDistance * xParameters.Coverage;
                        xAdditionalFastLiftDistance = configuration.FastLiftDistance * xParameters.Coverage;
                    }
                    xWriter.WriteLine(StringResources.StringTable.GetMessage(87576), xIndex++, xParameters.Height, xParameters.LayerThickness, configuration.LiftDistance + xAdditionalLiftDistance, xZLiftFeedRate, configuration.FastLiftDistance + xAdditionalFastLiftDistance, configuration.FastZLiftFeedRate, configuration.FastLiftRetractDistance + xAdditionalFastLiftDistance, configuration.FastZLiftRetractRate, xZLiftRetractRate, configuration.LayerBlankingTime, configuration.DelayAfterMoveDown, configuration.DelayMoveCompensation);
                    // A model and support layer writes the model image at Position with the layer
                    // time, then the support image at Cursor with only the additional support
                    // time. A support layer adds the two times together, and any other kind writes
                    // no image row.
                    switch (xImage.Kind()) {
                        case LayerFormat.LayerKind.Model:
                            xWriter.WriteLine(StringResources.StringTable.GetMessage(87774), xIndex++, xImage.Position(), xLayerDisplayTime, xIntensity, StringResources.StringTable.GetMessage(87826));
                            break;
                        case LayerFormat.LayerKind.ModelAndSupport:
                            xWriter.WriteLine(StringResources.StringTable.GetMessage(87774), xIndex++, xImage.Position(), xLayerDisplayTime, xIntensity, StringResources.StringTable.GetMessage(87826));
                            xWriter.WriteLine(StringResources.StringTable.GetMessage(87774), xIndex++, ((PairCommands.PairOperation)xImage).Cursor(), xAdditionalSupportDisplayTime, xIntensity, StringResources.StringTable.GetMessage(87840));
                            break;
                        case LayerFormat.LayerKind.Support:
                            xWriter.WriteLine(StringResources.StringTable.GetMessage(87774), xIndex++, xImage.Position(), xLayerDisplayTime + xAdditionalSupportDisplayTime, xIntensity, StringResources.StringTable.GetMessage(87860));
                            break;
                    }
                }
                // The closing row uses the plain configured distances and rates, without
                // first-layer limits or coverage extras.
                LayerRecord xLastParameters = layers.Last();
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87576), xIndex++, xLastParameters.Height + xLastParameters.LayerThickness, xLastParameters.LayerThickness, configuration.LiftDistance, configuration.ZLiftFeedRate, configuration.FastLiftDistance, configuration.FastZLiftFeedRate, configuration.FastLiftRetractDistance, configuration.FastZLiftRetractRate, configuration.ZLiftRetractRate, configuration.LayerBlankingTime, configuration.DelayAfterMoveDown, configuration.DelayMoveCompensation);
            }
        }
    }
}
