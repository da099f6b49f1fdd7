/*
 * Adjusts the secondary fan (FanTwo) commands in a stream of packed print messages.
 * SplitIntoLayers cuts the stream at each IndexMessage into FanLayer copies. PlanFanSpeeds then
 * works on each layer in parallel: it inserts a layer-wide speed from GetLayerFanSpeed, drops
 * FanTwo messages that repeat the speed in force, and inserts new ones where GetSegmentFanSpeed
 * wants another speed for the current contour type. The layers are flattened into a new list, and
 * the input list is only read.
 */
using System.Collections.Generic;
using BinaryPacking;
using Melvidor.PrintFeatures;
using Messages.Index;
using System.Linq;
using System.Threading.Tasks;
using Printing.Enums;
using Messaging.Optional;

namespace App.FanControl {
    public class FanSpeedPlanner {
        private Melvidor.Configuration.Configuration configuration;
        private List<IBinaryPacked> codes;

        public FanSpeedPlanner(Melvidor.Configuration.Configuration configuration, List<IBinaryPacked> mcodes) {
            this.configuration = configuration;
            codes = mcodes;
        }

        /// <summary>
        /// Layer 0, the items before the first IndexMessage, is skipped because the loop starts at
        /// 1. Layers with a negative index are also skipped, and both pass through unchanged. Each
        /// parallel iteration edits only layers[i]'s own list, which SplitIntoLayers built as a
        /// separate copy.
        /// </summary>
        public List<IBinaryPacked> PlanFanSpeeds() {
            var layers = SplitIntoLayers();

            Parallel.For(1, layers.Count, i =>
            {
                if (layers[i].GetLayerIndex() >= 0) {
                    byte fan2_i = GetLayerFanSpeed(layers[i].GetHeight(), layers[i].GetLayerIndex(), out var settableAt_i);
                    byte fan2_current = fan2_i;
                    // Index 1 puts the layer speed right after the layer's leading IndexMessage.
                    // Every layer from 1 on starts with one, so the list already has an item
                    // there, and the scan below starts at 2 to skip both.
                    layers[i].GetItems().Insert(1, new OptionalFieldsMessage() { FanTwo = fan2_i });
                    // The contour type carries forward, so a message whose type is Unknown keeps
                    // the last known type.
                    ContourType sgmType = ContourType.Unknown;
                    for (int codei = 2; codei < layers[i].GetItems().Count; codei++) {
                        if (!(layers[i].GetItems()[codei] is OptionalFieldsMessage code)) {
                            continue;
                        }

                        sgmType = code.GetMessageType() != ContourType.Unknown ? code.GetMessageType() : sgmType;
                        // A FanTwo equal to the speed in force is redundant and removed. codei--
                        // makes the next pass look at the item that shifted into this slot. A
                        // different FanTwo becomes the new current speed.
                        if (code.FanTwo.HasValue && code.FanTwo.Value == fan2_current) {
                            layers[i].GetItems().RemoveAt(codei--);
                            continue;
                        } else if (code.FanTwo.HasValue) {
                            fan2_current = (byte)code.FanTwo.Value;
                        }
                        // fan2_i is the default when the contour type has no override. When the
                        // result is settable and differs, a FanTwo message is inserted before this
                        // item. The post-increment keeps codei on the original item, so the loop's
                        // own increment steps past it. Example: current 153, segment wants 0, so a
                        // FanTwo=0 message goes just before this message.
                        byte fan2 = GetSegmentFanSpeed(sgmType, layers[i].GetLayerIndex(), fan2_i, out var settableAt);
                        if (settableAt && (fan2_current != fan2)) {
                            fan2_current = fan2;
                            layers[i].GetItems().Insert(codei++, new OptionalFieldsMessage() { FanTwo = fan2 });
                        }
                    }
                }
            });

            // Linq 'Select Many' flattens the sequence of lists into single list;
            return layers.SelectMany(layer => layer.GetItems()).ToList();
        }

        /// <summary>
        /// Returns a 0–255 speed; PlanFanSpeeds passes the layer's height value as the time
        /// argument. Percent settings scale as p*255/100, so 50 gives 127.
        /// </summary>
        private byte GetLayerFanSpeed(float timeEstimatedSinceLastRetract, int layerNumber, out bool settableAt) {
            settableAt = true;

            // With no settings, the speed is 100% at or under AutofanMinTime and 0% at or over
            // AutofanMaxTime.
            float minFan = configuration.AutofanMinTimeSpeed.GetValueOrDefault(100) / 100f;
            float maxFan = configuration.AutofanMaxTimeSpeed.GetValueOrDefault(0) / 100f;
            // Layer 0 without raft: autofan on gives 0, autofan off gives ADDITIONAL_FAN_SPEED.
            if (layerNumber == 0 && !configuration.EnableRaft) {
                return configuration.AutofanEnable == false ? configuration.ADDITIONAL_FAN_SPEED : (byte)0;
            } else if (layerNumber == 0 && configuration.EnableFirstLayer) {
                if (configuration.AutofanEnable) {
                    return configuration.FL_FanSpeed != null ? (byte)(configuration.FL_FanSpeed.Value * 255 / 100) : (byte)(51);
                } else {
                    settableAt = false;
                    return configuration.ADDITIONAL_FAN_SPEED;
                }

            } else {
                if (configuration.AutofanEnable) {
                    double r;
                    if (configuration.AutofanFixedEnabled) {
                        r = configuration.AutofanFixedSpeed / 100f;
                    } else if (timeEstimatedSinceLastRetract <= configuration.AutofanMinTime) { //min
                        r = minFan;
                    } else if (timeEstimatedSinceLastRetract >= configuration.AutofanMaxTime) { //max
                        r = maxFan;
                    } else {
                        // Linear interpolation from minFan to maxFan. Example: times 10 and 30,
                        // minFan 1.0, maxFan 0.2, time 20 gives tval 0.5 and r = 1.0 − 0.8×0.5 =
                        // 0.6, which truncates to about 153.
                        float tval = (timeEstimatedSinceLastRetract - configuration.AutofanMinTime) / (configuration.AutofanMaxTime - configuration.AutofanMinTime);
                        r = minFan - ((minFan - maxFan) * tval);
                    }
                    return (byte)(r * 255);
                } else {
                    settableAt = false;
                    return configuration.ADDITIONAL_FAN_SPEED;
                }
            }
        }

        /// <summary>
        /// A false settableAt, returned with 0, tells PlanFanSpeeds to leave the fan as it is. That
        /// happens when autofan is off, for a non-standard, raft-like or ModelContourExit type, and
        /// on layer 0 without raft. Otherwise the first matching branch wins, so a type that passes
        /// an earlier test gets that speed even if a later list names it. An override left null
        /// falls through to the later branches and finally to defaultSpeed.
        /// </summary>
        private byte GetSegmentFanSpeed(ContourType type, int layerNumber, byte defaultSpeed, out bool settableAt) {
            settableAt = true;
            if (!configuration.AutofanEnable) {
                settableAt = false;
                return 0;
            }

            if (!PrintFeatureExtensions.IsStandard(type) || PrintFeatureExtensions.IsRaftLike(type) || type == ContourType.ModelContourExit) {
                settableAt = false;
                return 0;
            }

            if (!(configuration.EnableRaft) && layerNumber == 0) {
                settableAt = false;
                return 0;
            }

            byte fan;
            // On layer 0 with raft, uncooled first-layer types get 0. With EnableFirstLayer on,
            // every other type gets the layer default.
            if (layerNumber == 0 && PrintFeatureExtensions.IsFirstLayerUncooled(type)) {
                fan = 0;
            } else if (layerNumber == 0 && configuration.EnableFirstLayer) {
                fan = defaultSpeed;
            } else if ((type == ContourType.VisibleTopInfill ||
                        type == ContourType.VisibleSmallTopInfill ||
                        type == ContourType.VisibleSmallTopConnector ||
                        type == ContourType.VisibleSmallConnector) && configuration.VT_FanSpeed != null) {
                fan = (byte)(configuration.VT_FanSpeed.Value * 255 / 100);
            } else if (type == ContourType.VisibleDefTopInfill && configuration.VDT_FanSpeed != null) {
                fan = (byte)(configuration.VDT_FanSpeed.Value * 255 / 100);
            } else if ((type == ContourType.VisibleDefBottomInfill ||
                        type == ContourType.VisibleDefBottomContour) && configuration.VDB_FanSpeed != null) {
                fan = (byte)(configuration.VDB_FanSpeed.Value * 255 / 100);
            } else if ((type == ContourType.SupportInterfaceInfill ||
                        type == ContourType.SupportInterfaceSmall ||
                        type == ContourType.SupportInterfaceContour ||
                        type == ContourType.SupportBottomContour ||
                        type == ContourType.SupportSmallInfill ||
                        type == ContourType.SupportSmallContour) && configuration.SG_SS_FanSpeed != null) {
                fan = (byte)(configuration.SG_SS_FanSpeed.Value * 255 / 100);
            } else if (PrintFeatureExtensions.IsBridge(type) && configuration.BR_FanSpeed != null) {
                fan = (byte)(configuration.BR_FanSpeed.Value * 255 / 100);
            } else if ((type == ContourType.VisibleBottomInfill ||
                       type == ContourType.VisibleSmallBottomInfill ||
                       type == ContourType.ModelContourOut ||
                       type == ContourType.ModelContourBottom ||
                       type == ContourType.ModelContourBridge ||
                       type == ContourType.ModelInvisibleContourOut ||
                       type == ContourType.ModelInvisibleContourBottom ||
                       type == ContourType.ModelInvisibleContourBridge ||
                       type == ContourType.ModelContourBottomEntrance) && configuration.VB_FanSpeed != null) {
                fan = (byte)(configuration.VB_FanSpeed.Value * 255 / 100);
            } else if (PrintFeatureExtensions.IsSpecialRange(type)) {
                fan = 0;
            } else {
                fan = defaultSpeed;
            }

            return fan;
        }

        /// <summary>
        /// Each layer holds the items from the previous cut up to, but not including, the next
        /// IndexMessage, so every layer after the first begins with an IndexMessage. A layer's
        /// index is GetIndex() − 1 of the IndexMessage that ends it. Its height is the Length
        /// difference between the two cut points. Example: IndexMessages at positions 3 and 7 of 10
        /// items give the ranges 0–2, 3–6 and 7–9. At least one IndexMessage is needed, since
        /// layers.Last() throws on an empty list.
        /// </summary>
        private List<FanLayer> SplitIntoLayers() {
            List<FanLayer> layers = new List<FanLayer>();
            int layerpivot = 0;
            for (int i = 0; i < codes.Count; i++) {
                if (codes[i] is IndexMessage _switch) {
                    FanLayer layer = new FanLayer();
                    layer.SetItems(codes.GetRange(layerpivot, i - layerpivot).ToList());
                    layer.SetLayerIndex(_switch.GetIndex() - 1); //Because first layer is raft
                    layer.SetHeight(codes[i].Length - codes[layerpivot].Length);
                    layers.Add(layer);
                    layerpivot = i;
                }
            }
            FanLayer lastLayer = new FanLayer();
            lastLayer.SetItems(codes.Skip(layerpivot).ToList());
            // The trailing layer gets its index by counting on from the layer before it, not from
            // an IndexMessage.
            lastLayer.SetLayerIndex(layers.Last().GetLayerIndex() + 1); // this is safety measure for wrongly created 'bufG' gcodeswitch in last layer
            lastLayer.SetHeight(codes.Last().Length - codes[layerpivot].Length);
            layers.Add(lastLayer);

            return layers;
        }

        /// <summary>
        /// Per-layer working data: a private copy of the items, the Length difference used as the
        /// time input, and the layer index.
        /// </summary>
        private class FanLayer {
            private List<IBinaryPacked> items;
            private float height;
            private int layerIndex;

            public List<IBinaryPacked> GetItems() {
                return items;
            }

            public void SetItems(List<IBinaryPacked> value) {
                items = value;
            }

            public float GetHeight() {
                return height;
            }

            public void SetHeight(float value) {
                height = value;
            }

            public int GetLayerIndex() {
                return layerIndex;
            }

            public void SetLayerIndex(int value) {
                layerIndex = value;
            }
        }
    }
}
