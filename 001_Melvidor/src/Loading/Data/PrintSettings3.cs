/*
 * Plain holder for one set of print choices (material title and description, profile, nozzle
 * diameter, layer thickness, quality, infill and a reload flag), each stored as given with no
 * checks or conversion.
 */
using System.Windows.Forms;

namespace Loading.Data
{
    public class PrintSettings3
    {
        private string _materialName;

        /// <summary>
        /// The title is read from and written to _materialName, and nothing else touches that
        /// field.
        /// </summary>
        public string GetTitle()
        {
            return _materialName;
        }

        public void SetTitle(string value)
        {
            _materialName = value;
        }

        private string _materialVariant;

        /// <summary>
        /// The description is backed by _materialVariant, which only SetDescription writes.
        /// </summary>
        public string GetDescription()
        {
            return _materialVariant;
        }

        public void SetDescription(string value)
        {
            _materialVariant = value;
        }

        private string _profile;
        public string Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        private string _nozzleDiameter;
        public string NozzleDiameter
        {
            get { return _nozzleDiameter; }
            set { _nozzleDiameter = value; }
        }

        /// <summary>
        /// Stored as a byte, so values are limited to 0–255, unlike the string-typed nozzle
        /// diameter beside it.
        /// </summary>
        private byte _layerThickness;
        public byte LayerThickness
        {
            get { return _layerThickness; }
            set { _layerThickness = value; }
        }

        private string _quality;
        public string Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private string _infill;

        public string Infill
        {
            get { return _infill; }
            set { _infill = value; }
        }

        private bool _reload;
        public bool ReloadConfig
        {
            get { return _reload; }
            set { _reload = value; }
        }
    }
}
