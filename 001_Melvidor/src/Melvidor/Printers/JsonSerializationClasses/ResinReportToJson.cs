/*
 * Holds the settings and summary values of a resin print job as one flat object, so it can be
 * filled from a report by a serializer and read back by property name. Most fields are plain
 * properties over backing fields; the nullable ones let a report leave a value out without
 * failing. Once deserialization finishes, the OnDeserialized callback puts a fixed default into
 * every nullable property that arrived empty and creates an empty layer-thickness list if none
 * came in. ToString then builds a short readable line from three of the text properties, using
 * labels taken from the shared string table.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Melvidor.Configuration;
using static StringResources.StringTable;

namespace Melvidor.Printers.JsonSerializationClasses
{
    /// <summary>
    /// Flat data carrier with no constructor and no validation: every property takes whatever the
    /// serializer or caller assigns, and the only logic is the post-deserialization defaulting and
    /// ToString.
    /// </summary>
    public class ResinReportToJson
    {
        /// <summary>
        /// Non-nullable value-type properties like this one simply stay at the C# default of 0 when
        /// the report omits them; the deserialization callback does not touch them.
        /// </summary>
        public int MaxLayer { get; set; }

        public string PrintTime { get; set; }

        public double MaterialVolume { get; set; }

        /// <summary>
        /// Switch-like values in this class, such as this one and the other Enabled properties, are
        /// typed as int rather than bool, so the serialized form carries a number and any int is
        /// accepted.
        /// </summary>
        public int IsAdvanced { get; set; }

        public string Printer { get; set; }

        public string MaterialType { get; set; }

        public string MaterialId { get; set; }

        public string LayerThickness { get; set; }

        public int RaftEnabled { get; set; }

        public float RaftHeight { get; set; }

        public float RaftOffset { get; set; }

        public int ModelLiftEnabled { get; set; }

        public float ModelLiftHeight { get; set; }

        public int CrossSupportEnabled { get; set; }

        public int LayerExposureTime { get; set; }

        /// <summary>
        /// Backing list for LayerThicknessesDisplayTime; it may be null straight after
        /// deserialization until OnDeserializedMethod swaps in an empty list.
        /// </summary>
        private List<LayerThicknessDisplayTime> layerThicknessesDisplayTime;

        /// <summary>
        /// The setter stores the given list reference itself, so later changes made through either
        /// reference are seen by both the caller and this object.
        /// </summary>
        public List<LayerThicknessDisplayTime> LayerThicknessesDisplayTime
        {
            get
            {
                return layerThicknessesDisplayTime;
            }
            set
            {
                layerThicknessesDisplayTime = value;
            }
        }

        private int exposureOffTime;

        public int ExposureOffTime
        {
            get
            {
                return exposureOffTime;
            }
            set
            {
                exposureOffTime = value;
            }
        }

        /// <summary>
        /// From here on, many properties are nullable so that a value missing from the input can be
        /// told apart from an explicit 0 while deserializing; OnDeserializedMethod then resolves
        /// that difference to a fixed default.
        /// </summary>
        private int? delayAfterMoveDown;

        public int? DelayAfterMoveDown
        {
            get
            {
                return delayAfterMoveDown;
            }
            set
            {
                delayAfterMoveDown = value;
            }
        }

        private int? delayMoveCompensation;

        public int? DelayMoveCompensation
        {
            get
            {
                return delayMoveCompensation;
            }
            set
            {
                delayMoveCompensation = value;
            }
        }

        private int bottomLayerExposureTime;

        public int BottomLayerExposureTime
        {
            get
            {
                return bottomLayerExposureTime;
            }
            set
            {
                bottomLayerExposureTime = value;
            }
        }

        /// <summary>
        /// Plain int, so unlike the nullable bottom-layer value below it is never defaulted by the
        /// callback.
        /// </summary>
        private int bottomLayersCount;
        public int BottomLayersCount
        {
            get
            {
                return bottomLayersCount;
            }
            set
            {
                bottomLayersCount = value;
            }
        }

        /// <summary>
        /// Missing values become 0 in OnDeserializedMethod.
        /// </summary>
        private int? bottomLinearTransitionNumber;
        public int? BottomLinearTransitionNumber
        {
            get
            {
                return bottomLinearTransitionNumber;
            }
            set
            {
                bottomLinearTransitionNumber = value;
            }
        }

        /// <summary>
        /// Nullable float; a report without it ends up with 0.0f after deserialization rather than
        /// null.
        /// </summary>
        private float? lightIntensity;
        public float? LightIntensity
        {
            get
            {
                return lightIntensity;
            }
            set
            {
                lightIntensity = value;
            }
        }

        private int supportAdditionalExposureEnabled;
        public int SupportAdditionalExposureEnabled
        {
            get
            {
                return supportAdditionalExposureEnabled;
            }
            set
            {
                supportAdditionalExposureEnabled = value;
            }
        }

        private int supportAdditionalExposureTime;
        public int SupportAdditionalExposureTime
        {
            get
            {
                return supportAdditionalExposureTime;
            }
            set
            {
                supportAdditionalExposureTime = value;
            }
        }

        /// <summary>
        /// The non-fast lift distance, feed rate and retract rate are plain doubles and default to
        /// 0.0 if absent, while their fast counterparts are nullable and filled in by the callback.
        /// </summary>
        private double zLiftDistance;
        public double ZLiftDistance
        {
            get
            {
                return zLiftDistance;
            }
            set
            {
                zLiftDistance = value;
            }
        }

        private double zLiftFeedRate;
        public double ZLiftFeedRate
        {
            get
            {
                return zLiftFeedRate;
            }
            set
            {
                zLiftFeedRate = value;
            }
        }

        /// <summary>
        /// Each of the four fast lift values is nullable and is set to 0.0 by OnDeserializedMethod
        /// when missing.
        /// </summary>
        private double? fastZLiftDistance;
        public double? FastZLiftDistance
        {
            get
            {
                return fastZLiftDistance;
            }
            set
            {
                fastZLiftDistance = value;
            }
        }

        private double? fastZLiftFeedRate;
        public double? FastZLiftFeedRate
        {
            get
            {
                return fastZLiftFeedRate;
            }
            set
            {
                fastZLiftFeedRate = value;
            }
        }

        private double? fastZLiftRetractDistance;
        public double? FastZLiftRetractDistance
        {
            get
            {
                return fastZLiftRetractDistance;
            }
            set
            {
                fastZLiftRetractDistance = value;
            }
        }

        private double? fastZLiftRetractRate;
        public double? FastZLiftRetractRate
        {
            get
            {
                return fastZLiftRetractRate;
            }
            set
            {
                fastZLiftRetractRate = value;
            }
        }

        /// <summary>
        /// Unlike FastZLiftRetractRate, this rate is a plain double, so it cannot be null at any
        /// point.
        /// </summary>
        private double zLiftRetractRate;
        public double ZLiftRetractRate
        {
            get
            {
                return zLiftRetractRate;
            }
            set
            {
                zLiftRetractRate = value;
            }
        }

        /// <summary>
        /// The three wiper values are nullable; missing ones become 0, except WiperEveryNLayer,
        /// which becomes 1.
        /// </summary>
        private int? wiperEnabled;
        public int? WiperEnabled
        {
            get
            {
                return wiperEnabled;
            }
            set
            {
                wiperEnabled = value;
            }
        }

        /// <summary>
        /// Defaults to 1, not 0, when the input leaves it out.
        /// </summary>
        private int? wiperEveryNLayer;
        public int? WiperEveryNLayer
        {
            get
            {
                return wiperEveryNLayer;
            }
            set
            {
                wiperEveryNLayer = value;
            }
        }

        private int? wiperSpeed;
        public int? WiperSpeed
        {
            get
            {
                return wiperSpeed;
            }
            set
            {
                wiperSpeed = value;
            }
        }

        /// <summary>
        /// AntiAliasing and the X and Y corrections all fall back to 0 when absent.
        /// </summary>
        private int? antiAliasing;
        public int? AntiAliasing
        {
            get
            {
                return antiAliasing;
            }
            set
            {
                antiAliasing = value;
            }
        }

        private int? xCorrection;
        public int? XCorrection
        {
            get
            {
                return xCorrection;
            }
            set
            {
                xCorrection = value;
            }
        }

        private int? yCorrection;
        public int? YCorrection
        {
            get
            {
                return yCorrection;
            }
            set
            {
                yCorrection = value;
            }
        }

        /// <summary>
        /// Missing value becomes 0; HollowThickness below has its own non-zero default that applies
        /// whether or not this one is set.
        /// </summary>
        private int? hollowEnabled;
        public int? HollowEnabled
        {
            get
            {
                return hollowEnabled;
            }
            set
            {
                hollowEnabled = value;
            }
        }

        /// <summary>
        /// Falls back to 2.0f when missing, independent of HollowEnabled.
        /// </summary>
        private float? hollowThickness;
        public float? HollowThickness
        {
            get
            {
                return hollowThickness;
            }
            set
            {
                hollowThickness = value;
            }
        }

        /// <summary>
        /// Falls back to 50 when missing; SlicingQuality below falls back to 1.
        /// </summary>
        private int? infillDensity;
        public int? InfillDensity
        {
            get
            {
                return infillDensity;
            }
            set
            {
                infillDensity = value;
            }
        }

        private int? slicingQuality;
        public int? SlicingQuality
        {
            get
            {
                return slicingQuality;
            }
            set
            {
                slicingQuality = value;
            }
        }

        /// <summary>
        /// The cleaning, drying and curing values below use compact one-line accessors, but they
        /// behave exactly like the longer properties above: nullable storage that the callback
        /// turns into 0 when empty.
        /// </summary>
        private int? cleaningGlycolTime;
        public int? CleaningGlycolTime
        {
            get { return cleaningGlycolTime; }
            set { cleaningGlycolTime = value; }
        }

        private int? cleaningGlycolTimeMax;
        public int? CleaningGlycolTimeMax
        {
            get { return cleaningGlycolTimeMax; }
            set { cleaningGlycolTimeMax = value; }
        }

        private int? cleaningGlycolIsIpa;
        public int? CleaningGlycolIsIpa
        {
            get { return cleaningGlycolIsIpa; }
            set { cleaningGlycolIsIpa = value; }
        }

        private int? cleaningIpaTime;
        public int? CleaningIpaTime
        {
            get { return cleaningIpaTime; }
            set { cleaningIpaTime = value; }
        }

        private int? cleaningIpaTimeMax;
        public int? CleaningIpaTimeMax
        {
            get { return cleaningIpaTimeMax; }
            set { cleaningIpaTimeMax = value; }
        }

        private int? cleaningWaterTimeStage1;
        public int? CleaningWaterTimeStage1
        {
            get { return cleaningWaterTimeStage1; }
            set { cleaningWaterTimeStage1 = value; }
        }

        private int? cleaningWaterTimeStage2;
        public int? CleaningWaterTimeStage2
        {
            get { return cleaningWaterTimeStage2; }
            set { cleaningWaterTimeStage2 = value; }
        }

        /// <summary>
        /// Stored separately from the per-stage cleaning times; nothing in this class derives it
        /// from them or checks it against them.
        /// </summary>
        private int? cleaningTimeInSeconds;
        public int? CleaningTimeInSeconds
        {
            get { return cleaningTimeInSeconds; }
            set { cleaningTimeInSeconds = value; }
        }

        private int? dryingTime;
        public int? DryingTime
        {
            get { return dryingTime; }
            set { dryingTime = value; }
        }

        private int? curingTime;
        public int? CuringTime
        {
            get { return curingTime; }
            set { curingTime = value; }
        }

        private int? curingTimeMax;
        public int? CuringTimeMax
        {
            get { return curingTimeMax; }
            set { curingTimeMax = value; }
        }

        private int? waterCuring;
        public int? WaterCuring
        {
            get { return waterCuring; }
            set { waterCuring = value; }
        }

        /// <summary>
        /// Last of the nullable properties; it too falls back to 0.
        /// </summary>
        private int? isCustomMachine;
        public int? IsCustomMachine
        {
            get { return isCustomMachine; }
            set { isCustomMachine = value; }
        }

        /// <summary>
        /// Called by serializers that honor the OnDeserialized attribute, after all members have
        /// been assigned. When it returns, LayerThicknessesDisplayTime is non-null and every
        /// nullable property holds a value, though the string properties may still be null. For
        /// example, input that omits InfillDensity and WiperEveryNLayer yields 50 and 1, while an
        /// omitted WiperSpeed yields 0.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Replacing a missing list with an empty one lets callers iterate without a null
            // check; a list that was supplied, even an empty one, is left as is.
            if (LayerThicknessesDisplayTime == null)
            {
                LayerThicknessesDisplayTime =
                    new List<LayerThicknessDisplayTime>();
            }
            // Each check only fills a value that is absent, so anything present in the input,
            // including an explicit 0, is kept.
            if (!DelayAfterMoveDown.HasValue)
            {
                DelayAfterMoveDown = 0;
            }
            if (!DelayMoveCompensation.HasValue)
            {
                DelayMoveCompensation = 0;
            }
            if (!BottomLinearTransitionNumber.HasValue)
            {
                // new int?(0) has the same effect as assigning 0 directly, as the neighbouring
                // checks do.
                BottomLinearTransitionNumber = new int?(0);
            }
            if (!LightIntensity.HasValue)
                LightIntensity = new float?(0.0f);
            if (!FastZLiftDistance.HasValue)
                FastZLiftDistance = new double?(0.0);
            if (!FastZLiftFeedRate.HasValue)
                FastZLiftFeedRate = new double?(0.0);
            if (!FastZLiftRetractDistance.HasValue)
                FastZLiftRetractDistance = new double?(0);
            if (!FastZLiftRetractRate.HasValue)
                FastZLiftRetractRate = new double?(0);
            // WiperEnabled and WiperSpeed default to 0, but WiperEveryNLayer on the next line
            // defaults to 1.
            if (!WiperEnabled.HasValue) WiperEnabled = 0;
            if (!WiperEveryNLayer.HasValue) WiperEveryNLayer = 1;
            if (!WiperSpeed.HasValue) WiperSpeed = 0;
            if (!AntiAliasing.HasValue) AntiAliasing = 0;
            if (!XCorrection.HasValue) XCorrection = 0;
            if(!YCorrection.HasValue) YCorrection = 0;
            if (!HollowEnabled.HasValue)
                HollowEnabled = 0;
            // One of the few non-zero defaults: a report without this value gets 2.0f.
            if (!HollowThickness.HasValue)
                HollowThickness = 2.0f;
            // Fills a missing value with 50, and SlicingQuality after it with 1; the remaining
            // checks all use 0.
            if (!InfillDensity.HasValue)
                InfillDensity = 50;
            if (!SlicingQuality.HasValue)
                SlicingQuality = 1;
            // All of the cleaning, drying, curing and machine values that follow fall back to 0
            // when missing.
            if (!CleaningGlycolTime.HasValue)
                CleaningGlycolTime = 0;
            if (!CleaningGlycolTimeMax.HasValue)
                CleaningGlycolTimeMax = 0;
            if (!CleaningGlycolIsIpa.HasValue)
                CleaningGlycolIsIpa = 0;
            if (!CleaningIpaTime.HasValue)
                CleaningIpaTime = 0;
            if (!CleaningIpaTimeMax.HasValue)
                CleaningIpaTimeMax = 0;
            if (!CleaningWaterTimeStage1.HasValue)
                CleaningWaterTimeStage1 = 0;
            if (!CleaningWaterTimeStage2.HasValue)
                CleaningWaterTimeStage2 = 0;
            if (!CleaningTimeInSeconds.HasValue)
                CleaningTimeInSeconds = 0;
            if (!DryingTime.HasValue)
                DryingTime = 0;
            if (!CuringTime.HasValue)
                CuringTime = 0;
            if (!CuringTimeMax.HasValue)
                CuringTimeMax = 0;
            if (!WaterCuring.HasValue)
                WaterCuring = 0;
            if (!IsCustomMachine.HasValue)
                IsCustomMachine = 0;
        }

        /// <summary>
        /// Returns a readable summary of only Printer, MaterialType and LayerThickness; all other
        /// properties are left out.
        /// </summary>
        public override string ToString()
        {
            // Each entry is a label from the string table, looked up by its numeric id, followed
            // directly by the property value; a null property adds nothing, so only the label
            // appears.
            var props = new List<string>
            {
                GetMessage(41284) + Printer,
                GetMessage(40986) + MaterialType,
                GetMessage(41096) + LayerThickness
            };
            // Joins the three entries in the order listed, putting another string-table message
            // between them, which gives label1+Printer, separator, label2+MaterialType, separator,
            // label3+LayerThickness.
            return string.Join(GetMessage(33714), props);
        }
    }
}
