/*
 * Material entry listed in DeviceDetails2.CurrentLoadedMaterials, pairing a name with an integer
 * id.
 */
namespace Printing.Materials
{
	using Newtonsoft.Json;

    public class LoadedMaterial
    {
        [JsonProperty("materialName")]
        public string MaterialName { get; set; }
        [JsonProperty("materialId")]
        public int MaterialId { get; set; }
    }
}
