namespace ItemKind
{
    /// <summary>
    /// What a resin layer's contour set outlines. Stored as a byte in the layer files
    /// (ContourLayerFormatter), so the values must not change. Contour is the model's outline under
    /// the name the bounding box uses.
    /// </summary>
    public enum ContourKind : byte
    {
        Model,
        Support,
        SupportInterface,
        SupportBase,
        Raft,
        Platform,
        Cutout,
        Contour = Model,
    }
}
