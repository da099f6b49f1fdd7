/*
 * Mutable struct with public fields; assigning it copies every field, so editing a copy leaves the
 * original unchanged.
 */
namespace LayerVertices
{
    public struct LayerVertex
    {
	    public float Elevation;
	    public PolygonSets.PolygonSet Position;
	    public int Index;
	    public PolygonBridging.BridgeBuilder Material;
	    public PolygonSets.PolygonSet Normal;
	    public bool IsSupport;
	    public bool IsVisible;
	}
}
