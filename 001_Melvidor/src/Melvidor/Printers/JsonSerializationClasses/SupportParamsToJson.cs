/*
 * Holds a flat set of support settings as read-write properties, each passing straight through to
 * its own private field with no validation, defaults beyond type defaults, or links between
 * values.
 */
namespace Melvidor.Printers.JsonSerializationClasses
{
    public class SupportParamsToJson
    {
        public bool SupportLite { get => supportLite; set => supportLite = value; }
        private bool supportLite;
        public bool SmartBridges { get => smartBridges; set => smartBridges = value; }
        private bool smartBridges;
        public float XyGap { get => xyGap; set => xyGap = value; }
        private float xyGap;
        /// <summary>
        /// ZGap is an int while XyGap is a float, so a fractional z gap cannot be stored here.
        /// </summary>
        public int ZGap { get => zGap; set => zGap = value; }
        private int zGap;
        public float SupportDensity { get => supportDensity; set => supportDensity = value; }
        private float supportDensity;
        public float Angle { get => angle; set => angle = value; }
        private float angle;
        public bool Offset { get => offset; set => offset = value; }
        private bool offset;
        public bool Pyramid { get => pyramid; set => pyramid = value; }
        private bool pyramid;
        public int SupportSurfaceLayers { get => supportSurfaceLayers; set => supportSurfaceLayers = value; }
        private int supportSurfaceLayers;
        /// <summary>
        /// Both surface and bottom densities are ints, unlike the float SupportDensity.
        /// </summary>
        public int SupportSurfaceDensity { get => supportSurfaceDensity; set => supportSurfaceDensity = value; }
        private int supportSurfaceDensity;
        public int SupportBottoms { get => supportBottoms; set => supportBottoms = value; }
        private int supportBottoms;
        public int SupportBottomDensity { get => supportBottomDensity; set => supportBottomDensity = value; }
        private int supportBottomDensity;
        /// <summary>
        /// Nothing here ties DefaultPreset to an entry of AvailablePresets or checks its range.
        /// </summary>
        public int DefaultPreset { get => defaultPreset; set => defaultPreset = value; }
        private int defaultPreset;
        /// <summary>
        /// Typed object, so any value, null included, is accepted; its shape is left to whatever
        /// code reads it.
        /// </summary>
        public object AvailablePresets { get => availablePresets; set => availablePresets = value; }
        private object availablePresets;
    }
}
