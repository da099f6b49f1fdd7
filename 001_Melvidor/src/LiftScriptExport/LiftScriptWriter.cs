/*
 * Writes a line-based motion script for the same operations and layer records from strings in the
 * string table. After a fixed header it writes the first image's Position. Each loop pass then
 * lifts, lowers by one layer, writes exposure lines and finally writes the next image's Position,
 * so every image position comes before the pass that exposes it. An empty operations list makes
 * the first index read throw, and layers must be at least as long as operations.
 */
using LayerSerialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Operations;

namespace LiftScriptExport {
    public static class LiftScriptWriter {
        public static void WriteLiftScript(Stream stream, List<Operation> operations, LayerRecord[] layers, Melvidor.Configuration.ResinConfiguration configuration) {
            using (StreamWriter xWriter = new StreamWriter(stream)) {
                xWriter.WriteLine(StringResources.StringTable.GetMessage(33686));
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87250));
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87260));
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87270));
                Operation xFirstImage = operations[0];
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87280) + xFirstImage.Position().ToString());
                Boolean xSeparateExposureTimes = layers.Select(x => x.LayerThickness).Distinct().Count() > 1;
                Int32 xAdditionalSupportDisplayTime = configuration.EnableAdditionalSupportDisplayTime ? configuration.AdditionalSupportDisplayTime : 0;
                for (Int32 i = 0; i < operations.Count; ++i) {
                    Operation xImage = operations[i];
                    LayerRecord xParameters = layers[i];
                    // The lift rises by LiftDistance and the return falls by LiftDistance minus
                    // the layer thickness, so each pass nets one layer thickness. With 5 and 0.05,
                    // the moves are 5 and -4.95.
                    xWriter.WriteLine(StringResources.StringTable.GetMessage(87300) + configuration.LiftDistance.ToString(StringResources.StringTable.GetMessage(87312)) + StringResources.StringTable.GetMessage(87330) + configuration.ZLiftFeedRate.ToString(StringResources.StringTable.GetMessage(87312)));
                    xWriter.WriteLine(StringResources.StringTable.GetMessage(87300) + (-configuration.LiftDistance + layers[i].LayerThickness).ToString(StringResources.StringTable.GetMessage(87312)) + StringResources.StringTable.GetMessage(87330) + configuration.ZLiftRetractRate.ToString(StringResources.StringTable.GetMessage(87312)));
                    xWriter.WriteLine(StringResources.StringTable.GetMessage(87338));
                    // When thicknesses differ, per-layer times are written with integer division
                    // by 100, so 250 becomes 2 and anything below 100 becomes 0. A model and
                    // support layer writes the model time, switches to the support image at
                    // Cursor, then writes only the additional support time.
                    if (xSeparateExposureTimes) {
                        switch (xImage.Kind()) {
                            case LayerFormat.LayerKind.Model:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87368) + (xParameters.Revision / 100).ToString());
                                break;
                            case LayerFormat.LayerKind.ModelAndSupport:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87368) + (xParameters.Revision / 100).ToString());
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87280) + ((PairCommands.PairOperation)xImage).Cursor().ToString());
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87368) + (xAdditionalSupportDisplayTime / 100).ToString());
                                break;
                            case LayerFormat.LayerKind.Support:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87368) + ((xParameters.Revision + xAdditionalSupportDisplayTime) / 100).ToString());
                                break;
                        }
                    }
                    else {
                        // With a single thickness, the exposure lines are fixed strings, framed by
                        // one line before and one after the kind-specific lines. A model and
                        // support layer still switches images at Cursor between its two lines.
                        xWriter.WriteLine(StringResources.StringTable.GetMessage(87384));
                        switch (xImage.Kind()) {
                            case LayerFormat.LayerKind.Model:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87406));
                                break;
                            case LayerFormat.LayerKind.ModelAndSupport:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87406));
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87280) + ((PairCommands.PairOperation)xImage).Cursor().ToString());
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87436));
                                break;
                            case LayerFormat.LayerKind.Support:
                                xWriter.WriteLine(StringResources.StringTable.GetMessage(87480));
                                break;
                        }
                        xWriter.WriteLine(StringResources.StringTable.GetMessage(87524));
                    }
                    // The last pass writes no next position, since no image follows it.
                    if (i < operations.Count - 1) {
                        Operation xNextImage = operations[i + 1];
                        xWriter.WriteLine(StringResources.StringTable.GetMessage(87280) + xNextImage.Position().ToString());
                    }
                }
                // After the loop, one line carries the normal feed rate, followed by one fixed
                // closing line.
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87542) + configuration.ZLiftFeedRate.ToString(StringResources.StringTable.GetMessage(87312)));
                xWriter.WriteLine(StringResources.StringTable.GetMessage(87566));
            }
        }
    }
}
