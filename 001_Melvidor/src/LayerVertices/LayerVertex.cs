namespace LayerVertices
{
    /// <summary>
    /// Value struct; the Position and Normal fields are reference types, so copies share them.
    /// </summary>
    public struct LayerVertex
    {
	    public float Elevation;
	    public q2Y498olAMdW7c1wITg.PolygonSet Position;
	    public int Index;
	    public PolygonBridging.BridgeBuilder Material;
	    public q2Y498olAMdW7c1wITg.PolygonSet Normal;
	    public bool IsSupport;
	    public bool IsVisible;
	}
}
