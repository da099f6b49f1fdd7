/*
 * Holds resin print settings as flat public auto-properties and is marked Serializable, with no
 * constructor or logic. Any value never assigned keeps its type default: zero, false, or a null
 * string.
 */
using System;

namespace Melvidor.Classic.Printers.JsonSerializationClasses
{
    [Serializable]
    public class ResinPrintSettingsToJson
    {
        /// <summary>
        /// IsAdvanced is a byte rather than a bool, so it can hold any value from 0 to 255.
        /// </summary>
        public byte IsAdvanced { get; set; }
        public string PrintingProfile { get; set; }
        public string NozzleDiameter { get; set; }
        public string LayerThickness { get; set; }

        public bool EnableRaft { get; set; }
        public float RaftHeight { get; set; }
        public float RaftOffset { get; set; }

        public bool ShouldLiftModel { get; set; }
        public float LiftModelHeight { get; set; }

        public bool EnableCrossSupport { get; set; }

        public int LayerDisplayTime { get; set; }
        public int LayerBlankingTime { get; set; }
        public int BottomLayerDisplayTime { get; set; }
        public int BottomLayersCount { get; set; }

        public bool EnableSupportAdditionalDisplayTime { get; set; }
        public int AdditionalSupportDisplayTime { get; set; }

        public double ZLiftDistance { get; set; }
        public double ZLiftRetractRate { get; set; }
        public double ZLiftFeedRate { get; set; }
    }
}
