/*
 * Adds display details to ScenePrinter: technology, build volume, nozzle and material options and
 * support, all as text, plus an image source with alt text and camera flags.
 */
using Melvidor.Data.Structs;
using Melvidor.Printers.Enums;
using Melvidor.Shared.Models.Scene;

namespace Melvidor.Shared.Models.Home
{
    public class HomePrinter : ScenePrinter
    {
        public string Technology { get; set; }
        public string BuildVolume { get; set; }
        public string NozzleDiameter { get; set; }
        public string AvailableMaterials { get; set; }
        public string AvailableNozzleDiameters { get; set; }
        public string Support { get; set; }
        public string Src { get; set; }
        public string Alt { get; set; }
        public bool HasCamera { get; set; }
        public bool IsCameraViewUpsideDown { get; set; }
        public bool IsCameraStreamed { get; set; }
    }
}
