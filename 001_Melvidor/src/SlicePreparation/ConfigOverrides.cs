/*
 * Holds per-job override values as plain fields with no validation; title and description are
 * reached through Get/Set methods, the other five through properties.
 */
namespace SlicePreparation {
    public class ConfigOverrides {
        private string title;
        private string description;
        private string profile;
        private string nozzleDiameter;
        /// <summary>
        /// Being a byte, this reads 0 until set, so an unset value can't be told from an explicit
        /// 0; it holds 0 to 255.
        /// </summary>
        private byte layerThickness;
        private string quality;
        private string infill;
        public string GetTitle() { return title; }
        public void SetTitle(string value) { title = value; }
        public string GetDescription() { return description; }
        public void SetDescription(string value) { description = value; }
        public string Profile { get { return profile; } set { profile = value; } }
        public string NozzleDiameter { get { return nozzleDiameter; } set { nozzleDiameter = value; } }
        public byte LayerThickness { get { return layerThickness; } set { layerThickness = value; } }
        public string Quality { get { return quality; } set { quality = value; } }
        public string Infill { get { return infill; } set { infill = value; } }
    }
}
