/*
 * Holds a layer's index and height plus an outline and a supports polygon set, serialized by
 * MessagePack. Index and height are fixed at construction, while either polygon set can be
 * replaced later.
 */
using MessagePack;
using Melvidor.Data;

namespace LayerModel
{
    /// <summary>
    /// With false, members are keyed by their integer Key attributes rather than by property names,
    /// so keys 0 to 3 fix the serialized order.
    /// </summary>
    [MessagePackObject(false)]
    public class LayerData
    {
        private readonly int layerIndex;
        private readonly float layerHeight;
        private PolygonSets.PolygonSet outline;
        private PolygonSets.PolygonSet supports;

        [Key(0)]
        public int LayerIndex => layerIndex;

        [Key(1)]
        public float LayerHeight => layerHeight;

        [Key(2)]
        public PolygonSets.PolygonSet Outline
        {
            get => outline;
            set => outline = value;
        }

        [Key(3)]
        public PolygonSets.PolygonSet Supports
        {
            get => supports;
            set => supports = value;
        }

        public LayerData(int layerIndex, float layerHeight, PolygonSets.PolygonSet outline)
        {
            this.layerIndex = layerIndex;
            this.layerHeight = layerHeight;
            Outline = outline;
            // Supports starts as a new set built with 0, so it is non-null until a caller replaces
            // it.
            Supports = new PolygonSets.PolygonSet(0);
        }

        public override string ToString()
        {
            // Reads Outline.Count and Supports.Count, so both sets must be non-null here.
            return $"Words: {LayerIndex} : {LayerHeight}, found clusters: {Outline.Count}, dilated clusters: {Supports.Count}]";
        }
    }
}
