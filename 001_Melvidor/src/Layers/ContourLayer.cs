/*
 * Tags a polygon set with a contour kind; MessagePack serialises it through ContourLayerFormatter,
 * which writes the kind next to the polygons.
 */
using ItemKind;
using LayerFormatters;
using MessagePack;
using PolygonSets;

namespace Layers
{
    [MessagePackFormatter(typeof(ContourLayerFormatter))]
    [MessagePackObject(false)]
    public class ContourLayer : PolygonSet
    {
        private readonly ContourKind _type;

        public ContourKind Type() => _type;

        public ContourLayer(ContourKind type, PolygonSet polygons) : base(polygons)
        {
            _type = type;
        }
    }
}
