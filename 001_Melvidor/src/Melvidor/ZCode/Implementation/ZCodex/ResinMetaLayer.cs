/*
 * Holds one layer's number together with the material volume that layer used.
 */
namespace Melvidor.ZCode.Implementation.ZCodex
{ 
    public class ResinMetaLayer
    {
        public int Layer { get; set; }
        public double UsedMaterialVolume { get; set; }
    }
}
